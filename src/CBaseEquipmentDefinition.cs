/*
 * Bases for item definitions that supply a description, adding an initial flag, a default gold
 * cost of 500 and a bundle name.
 */
using UnityEngine;


public abstract class CItemDescriptionProvider : CCriticalComponent, IItemDescriptionProvider
{
	public abstract IItemDescription GetDescription();
}


public abstract class CBaseEquipmentDefinition : CItemDescriptionProvider
{
	public bool m_isInitial;
	public int m_goldCost = 500;

	[HideInInspector]
	public string m_bundleName = "NO_BUNDLE";
}
