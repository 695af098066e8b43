/*
 * Formation center that follows a Transform when given one, otherwise a fixed point.
 */
using System.Collections.Generic;
using UnityEngine;

public class CMonsterFormation
{
    private Transform m_center;

    public List<Vector3> m_positions = new List<Vector3>();

    private Vector3 m_centerPosition = Vector3.zero;

    public CMonsterFormation(Vector3 center)
    {
        m_centerPosition = center;
    }

    public CMonsterFormation(Transform center)
    {
        m_center = center;
    }

    public Vector3 GetCenterPos()
    {
        // A destroyed Transform also falls back; after the Transform constructor that fallback is
        // Vector3.zero.
        if (m_center)
        {
            return m_center.transform.position;
        }
        return m_centerPosition;
    }

}
