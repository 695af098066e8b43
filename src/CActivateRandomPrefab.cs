/*
 * Picks one non-null entry of m_gameObjects at random on Awake, activates it, deactivates the
 * others and keeps it for GetActual, which stays null when every entry is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Activates a single game object from a selection
/// </summary>
public class CActivateRandomPrefab : CCriticalComponent
{
    public GameObject[] m_gameObjects;
    GameObject m_actual;

    void Awake()
    {
        List<GameObject> actives = new List<GameObject>(m_gameObjects);
        // Walks backwards so RemoveAt does not shift entries that have not been checked yet.
        for (int i = actives.Count - 1; i >= 0; --i)
        {
            if (actives[i] == null)
            {
                actives.RemoveAt(i);
            }
        }

        // Scales Random.value by the count and truncates, e.g. 3 entries and 0.7 give 2.1, so
        // index 2.
        int index = (int)(UnityEngine.Random.value * (float)actives.Count);
        for (int i = 0; i < actives.Count; ++i)
        {
            actives[i].active = i == index;
            if (i == index)
            {
                m_actual = actives[i];
            }
        }
    }

    public GameObject GetActual()
    {
        return m_actual;
    }
}
