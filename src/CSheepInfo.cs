/*
 * Serializable pairing of a sheep type with its prefab and weight.
 */
using UnityEngine;

[System.Serializable]
public class CSheepInfo
{

    public ESheepType m_sheepType;
    public GameObject m_sheepPrefab;
    public float m_sheepWeight;
}
