using UnityEngine;

/// <summary>
/// Holds prefab references set on the component and hands them out. CAreaSynergyObject gets the
/// inferno prefab through it, and the ice cube prefab has no getter.
/// </summary>
public class CSynergyObjectFactory : CCriticalComponent
{
    public GameObject m_infernoPrefab;
	public GameObject m_iceCubePrefab; 
    public GameObject m_genericDamagePrefab;
    public GameObject m_genericPushPrefab;

    public GameObject GetInfernoPrefab()
    {
        return m_infernoPrefab;
    }

    public GameObject GetDamagePrefab()
    {
        return m_genericDamagePrefab;
    }

    public GameObject GetPushPrefab()
    {
        return m_genericPushPrefab;
    }
}
