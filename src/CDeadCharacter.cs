/*
 * Makes a dead body sink into the floor and then removes it. After a cooldown, and once any
 * rigidbody has come to rest, the body moves toward a point below the floor. That point comes from
 * a downward raycast. The body is destroyed when it gets within 0.05 units of the point.
 */
using UnityEngine;

public class CDeadCharacter : MonoBehaviour
{
    private Vector3 m_target;
    private float m_timer;

    public float m_cooldown = 2f, m_downSpeed = 0.8f, m_fadeSpeed = 0.8f;

    void Start()
    {
        // The cooldown is jittered by up to half its value either way, so the default 2 becomes a
        // value between 1 and 3.
        m_cooldown += Random.Range(-m_cooldown * 0.5f, m_cooldown * 0.5f);
        if (!rigidbody)
            CalculateTargetPosition();
    }

    void Update()
    {

        if (rigidbody && !rigidbody.IsSleeping())
            return;

        if (m_timer >= m_cooldown)
        {
            // A zero target means no floor hit was recorded, so the body stays where it is.
            if (m_target != Vector3.zero)
            {
                // Lerp only closes a fraction of the gap each frame, so the 0.05 distance check is
                // what ends the sink.
                transform.position = Vector3.Lerp(transform.position, m_target, Time.deltaTime * m_downSpeed);
                if (Vector3.Distance(m_target, transform.position) < 0.05f)
                {
                    Destroy(gameObject);
                }
            }
        }
        else
        {
            m_timer += Time.deltaTime;
            if (m_timer >= m_cooldown && rigidbody && !rigidbody.isKinematic)
            {
                // The rigidbody is removed before the target is computed, so physics no longer
                // moves the body while it sinks.
                DestroyImmediate(rigidbody);
                CalculateTargetPosition();
            }
        }
    }

    private void CalculateTargetPosition()
    {
        RaycastHit hit;
        Physics.Raycast(transform.position + Vector3.up * 2, -Vector3.up, out hit, float.PositiveInfinity, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue());
        if (hit.point != Vector3.zero)
        {
            // The target lies five times the local Y scale below the hit; for example, a scale of
            // 1 puts it 5 units under the floor.
            m_target = hit.point - Vector3.up * (transform.localScale.y * 5f);
        }
    }
}
