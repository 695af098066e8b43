/*
 * Stores one boxed value per EBlackboardVar key for an actor. Write replaces an existing entry's
 * value in place or adds a new entry, and Read returns a typed value only when the key exists and
 * the stored value is of the requested type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CBlackBoard : CActorComponent {
	private class CVal {
		private System.Object m_val;
		public CVal(System.Object val) {
			m_val = val;
		}
		public System.Object Val {
			set { m_val = value; }
			get { return m_val; }
		}
	}
	
	/// <summary>
	/// Keys are compared and hashed by their integer value.
	/// </summary>
	private class EBlackboardVarEqualityComparer : IEqualityComparer<EBlackboardVar>
	{
	    public bool Equals(EBlackboardVar x, EBlackboardVar y) 
	        { 
	        return (x == y); 
			} 
	    public int GetHashCode(EBlackboardVar obj) { return (int)obj; }
	}
	
	
	private Dictionary<EBlackboardVar, CVal> m_values = new Dictionary<EBlackboardVar, CVal>( 16, new EBlackboardVarEqualityComparer() );
	public CBlackBoard() {
	}
	
	public void Write(EBlackboardVar varId, System.Object obj) {
		CVal cVal;
		if(m_values.TryGetValue(varId, out cVal)) {
			cVal.Val = obj;
		} else {
			m_values.Add(varId, new CVal(obj));
		}
	}

	public bool Read<T>(EBlackboardVar varId, out T t ) {
		CVal cVal;
		// The is check does not convert types: an int stored under a key and read as float returns
		// false with 0.
		if( m_values.TryGetValue(varId, out cVal) && cVal.Val is T) {
			t = (T) cVal.Val;
			return true;
		}
		t = default(T);
		return false;
	}
}
