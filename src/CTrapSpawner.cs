/*
 * Holds trap spaces, trap groups and a target intensity. On Start it sorts a copy of m_traps by
 * ascending m_intensity, leaving the order of the inspector array unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class CTrapSpawner : CCriticalComponent
{
    public GameObject[] m_trapSpaces;
    public CTrapGroup[] m_traps;

    public int m_targetIntensity;
    private int m_intensity;

    private void Start()
    {
        List<CTrapGroup> tempTrapList = new List<CTrapGroup>(m_traps);
        tempTrapList.Sort((t1, t2) => t1.m_intensity.CompareTo(t2.m_intensity));
        for (int i = 0; i < m_trapSpaces.Length; i++)
        {
            
        }
    }
}
