/*
 * Attribute that can be placed several times on one class or struct, each carrying a slot name and
 * an optional description.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
public class CEffectSlot  : Attribute {
	
	private string m_slotName;
	/// <summary>
	/// Defaults to empty so the one-argument constructor leaves a non-null description.
	/// </summary>
	private string m_slotDescription = string.Empty;
	
	public CEffectSlot(string slotName, string slotDescritpion)
	{
		this.m_slotName=slotName;
		this.m_slotDescription=slotDescritpion;
	}
	
	public CEffectSlot(string slotName)
	{
		this.m_slotName=slotName;
	}
	
	public string SlotName
	{
		get
		{
			return m_slotName;
		}
	}
	
	public string SlotDescription
	{
		get
		{
			return m_slotDescription;
		}
	}
}
