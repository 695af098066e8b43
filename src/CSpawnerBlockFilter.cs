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
        // The block flag clears only on an empty scan; colliders that are all dead or have no
        // CGPLife leave it as it was.
        if (p_colliders.Length > 0)
        {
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
