/*
 * Component carrying the intensity value by which CTrapSpawner orders trap groups.
 */
using UnityEngine;

public class CTrapGroup : CCriticalComponent
{
    public int m_intensity;
}
