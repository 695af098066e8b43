/*
 * After at least one hit, the owning peer hides this object and network-destroys it as soon as
 * every actor it has hit is dead or gone.
 */
using UnityEngine;

public class CTargetInteractOnCollision : CInteractOnCollison
{
    void Update()
    {
        if (CNetwork.IsMine(this)
            && m_totalHits >= 1)
        {
            bool l_allDead = true;
            foreach (var actor in m_alreadyHitted)
            {
                // A destroyed actor tests false here, so it counts as dead.
                if (actor && !actor.IsDead())
                {
                    l_allDead = false;
                    break;
                }
            }

            if (l_allDead)
            {
                renderer.enabled = false;
                collider.enabled = false;
                CNetwork.Destroy(gameObject);
            }
        }
    }
}
