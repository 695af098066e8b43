/*
 * On Awake, applies each listed equipment definition to this object in array order.
 */
using UnityEngine;

public class CCustomizationTrial : CCriticalComponent
{
	public CHeroEquipmentDefinition[] m_defs;
	// Use this for initialization
	void Awake ()
	{
		foreach(CHeroEquipmentDefinition def in m_defs)
			def.Apply(this.gameObject);
	}
}
