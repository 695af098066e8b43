using UnityEngine;

public class CTriggerFilter : CSensorFilter
{
    bool m_triggered = false;

    public override void HandleInformation(RaycastHit p_hit)
    {
        // Called on every ray tick whether or not the ray hit, so only a tick with a hit sets
        // this.
        if (p_hit.collider != null)
        {
            m_triggered = true;
        }
    }

    public override void HandleInformation(Collider[] p_colliders)
    {
        // Never resets, so the flag stays set once triggered.
        if (p_colliders != null && p_colliders.Length > 0)
        {
            m_triggered = true;
        }
    }

    public bool IsTriggered()
    {
        return m_triggered;
    }
}
