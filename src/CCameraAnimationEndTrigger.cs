/*
 * Registers itself with its start trigger on Awake so the start trigger can cache the start-to-end
 * vector. When m_showGizmos is set and a start trigger is assigned, it draws a line between the
 * two triggers and a unit wire cube in each trigger's own space.
 */
using UnityEngine;

public class CCameraAnimationEndTrigger : MonoBehaviour
{
    public CCameraAnimationStartTrigger m_start;
    public bool m_showGizmos;

    void Awake()
    {
        m_start.SetEndTrigger(this);
    }

    public void OnDrawGizmos()
    {
        if (!m_showGizmos)
        {
            return;
        }

        if (m_start == null)
        {
            return;
        }

        Gizmos.DrawLine(m_start.transform.position, transform.position);

        Gizmos.matrix = Matrix4x4.TRS(
            m_start.transform.position,
            m_start.transform.rotation,
            m_start.transform.localScale);
        Gizmos.DrawWireCube(Vector3.zero, Vector3.one);

        Gizmos.matrix = Matrix4x4.TRS(
            transform.position,
            transform.rotation,
            transform.localScale);
        Gizmos.DrawWireCube(Vector3.zero, Vector3.one);

        // Restores the matrix so later gizmo drawing is not transformed by this one's.
        Gizmos.matrix = Matrix4x4.identity;
    }
}
