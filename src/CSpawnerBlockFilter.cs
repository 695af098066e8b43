using UnityEngine;

public class CSpawnerBlockFilter : CSensorFilter
{

    bool m_block = false;

    public override void HandleInformation(RaycastHit p_hit)
    {
        return;
    }

    public override void HandleInformation(Collider[] p_colliders)
    {
        // The block flag is set only when the scan holds a collider with a living CGPLife;
        // colliders that are all dead or have no CGPLife clear it.
        if (p_colliders.Length > 0)
        {
            m_block = false;
            foreach (Collider c in p_colliders)
            {
                CGPLife l = c.GetComponent<CGPLife>();
                if (l && l.IsDead() == false)
                {
                    m_block = true;
                    break;
                }
            }
        }
        else
        {
            m_block = false;
        }
    }

    public bool IsBlocked()
    {
        return m_block;
    }
}
