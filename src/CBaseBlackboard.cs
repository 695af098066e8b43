using System;
using System.Collections.Generic;

/// <summary>
/// A blackboard where you can put data that will need to be accessed several levels 
/// below in the native module tree.
/// </summary>
/// <see cref="CWrapperBlackboard"/>
public class CBaseBlackboard {
	/// <summary>
	/// Holds one entry per Type key; setting the same type again replaces the old value.
	/// </summary>
	private Dictionary<Type, object> m_values;

	public CBaseBlackboard()
	{
		m_values = new Dictionary<Type, object>();
	}

	/// <summary>
	/// Sets a value on the blackboard. Values are identified by their
	/// type, thus type matters. Only one value per type.
	/// </summary>
	/// <param name="key">Key (type).</param>
	/// <param name="v">Value.</param>
	/// <see cref="GetValue"/>
	public void SetValue(Type key, object v)
	{
		// The indexer adds or overwrites, so a duplicate key never throws.
		m_values[key] = v;
	}

	/// <summary>
	/// Gets a value from the blackboard. Values are identified by their type.
	/// </summary>
	/// <param name="key">The value Key.</param>
	/// <typeparam name="T">The value type.</typeparam>
	/// <see cref="SetValue"/>
	public T GetValue<T>(Type key)
	{
		object result;
		if (m_values.TryGetValue (key, out result)) {
			// The cast throws InvalidCastException if the stored value is not a T; a value stored
			// as null yields the type's default when T is a reference type.
			return (T)result;
		}
		// A missing key gives default(T), which cannot be told apart from a stored default value.
		return default(T);
	}
}
