/*
 * Returns a transform's current position plus a fixed offset, or only the offset when the
 * transform is null or destroyed.
 */
using UnityEngine;

public class CTransformBasedReturnVector3 : IReturnVector3
{
    public Vector3 GetVector3()
    {
        if (m_transform == null)
            return m_offset;

        return m_transform.position + m_offset;
    }

    Transform m_transform;
    Vector3 m_offset;

    public CTransformBasedReturnVector3(Transform t): 
		this(t, Vector3.zero)
    {
    }

    public CTransformBasedReturnVector3(Transform t, Vector3 offset)
    {
        m_transform = t;
        m_offset = offset;
    }
}
