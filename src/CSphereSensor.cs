/*
 * Each tick collects colliders on m_layer within m_radius of this sensor's own position and passes
 * the array to every non-null filter. It can optionally draw its radius as a gizmo.
 */
using UnityEngine;

public class CSphereSensor : CBaseSensor
{
    public bool m_gizmos;

    public float m_radius;
    public LayerMask m_layer;

    protected override void Tick()
    {
        // Unlike the ray sensor, the sphere is centered on this transform, not the actor; no
        // overlaps gives an empty array.
        Collider[] cols = Physics.OverlapSphere(this.transform.position, m_radius, m_layer.value);

        for (int i = 0; i < m_filters.Length; i++)
        {
            if (m_filters[i])
            {
                m_filters[i].HandleInformation(cols);
            }
        }

    }

    void OnDrawGizmos()
    {
        if (m_gizmos)
        {
            Gizmos.DrawWireSphere(transform.position, m_radius);
        }
    }
}
