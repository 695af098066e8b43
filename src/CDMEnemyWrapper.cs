/*
 * Serializable spawn entry pairing a prefab with a global cap, a cost and a weight; it counts as
 * valid only with a prefab and a cost other than 999.
 */
using UnityEngine;

[System.Serializable]
public class CDMEnemyWrapper
{
    public GameObject m_prefab;
    public int m_globalSpawnMax;
    public int m_spawnCost;
    public float m_spawnWeight;

    public float GetSpawnWeight()
    {
        return m_spawnWeight;
    }

    public bool IsValid()
    {
        return m_prefab != null && m_spawnCost != 999;
    }

    public override string ToString()
    {
        return string.Format(m_prefab.name);
    }
}
