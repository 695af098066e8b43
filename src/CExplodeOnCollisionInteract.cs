/*
 * Explodes on contact, on the owning instance only. A trigger or collision with an object on
 * m_explodeLayer calls Explode, which interacts with living actors on m_interactLayers within
 * m_radius, up to m_maxHits of them. The explosion counts only when something was hit or
 * m_forceExplosionOnCollision is set. In that case it fires INTERACTION_LAST_HIT, marks itself
 * exploded and may destroy itself; otherwise later contacts can try again, and ClearHits re-arms
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CExplodeOnCollisionInteract : CInteractionMode
{
    public LayerMask m_explodeLayer;
    public bool m_isGrabArea = false;
    public bool m_forceExplosionOnCollision = false;
    private bool m_exploded = false;
    public float m_radius = 8;

    List<CActor> m_alreadyHitted = new List<CActor>();
    private void Update()
    {

    }

    void OnTriggerEnter(Collider p_other)
    {
        CheckCollision(p_other.gameObject);
    }

    void OnCollisionEnter(Collision p_other)
    {
        CheckCollision(p_other.gameObject);
    }

    void CheckCollision(GameObject p_other)
    {
        if (!CNetwork.IsMine(gameObject))
        {
            return;
        }

        // Skips contact with itself and contacts whose other collider is disabled.
        if (!this.enabled
            || !p_other.collider.enabled
            || p_other.gameObject == gameObject)
        {
            return;
        }
        if(m_ignoredObjects.Contains(p_other.gameObject))
        {
            return;
        }
        if (!IsExploded() && CUnityUtils.CompatibleLayer(p_other.gameObject.layer, m_explodeLayer))
        {
            Explode();
        }
    }

    public virtual void Explode()
    {
        Collider[] cols = Physics.OverlapSphere(transform.position, m_radius, m_interactLayers.value);
        int hits = 0;
        m_alreadyHitted.Clear();
        // Sorted with SortDistancesBottomUp before the cap is applied, so that order decides which
        // actors get the m_maxHits slots.
        cols = CGameplayUtilities.SortDistancesBottomUp(transform.position, cols);
        foreach (Collider c in cols)
        {
            CActor act = c.GetComponent<CActor>();
            // The hit list removes duplicates when an actor has several colliders in range, and it
            // is cleared at each explosion.
            if (!m_ignoredObjects.Contains(c.gameObject) && c.gameObject != gameObject && act != null && !act.IsDead() && !m_alreadyHitted.Contains(act))
            {
                Interact(act);
                m_alreadyHitted.Add(act);
                hits++;
            }
            if (hits >= m_maxHits)
            {
                break;
            }
        }
        if (hits > 0 || m_forceExplosionOnCollision)
        {
			if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_LAST_HIT);
            m_exploded = true;
            if (m_destroyOnFinish)
            {
                // For a grab area, the parent is killed through TakeDamage for its full m_maxLife
                // when it has both an actor and a life component; otherwise it is destroyed over
                // the network.
                if (m_isGrabArea)
                {
                    CGPLife lifeComponent = transform.parent.gameObject.GetComponent<CGPLife>();
                    CActor actor = transform.parent.gameObject.GetComponent<CActor>();
                    if (actor && lifeComponent)
                    {
                        actor.TakeDamage(lifeComponent.m_maxLife, false);
                    }
                    else
                    {
                        CNetwork.Destroy(transform.parent.gameObject);
                    }
                }
                else
                {
                    CNetwork.Destroy(gameObject);
                }
            }
        }

    }

    public int GetHittedNumber()
    {
        return m_alreadyHitted.Count;
    }
    public void ClearHits()
    {
        m_alreadyHitted.Clear();
        m_exploded = false;
    }
    public bool IsExploded()
    {
        return m_exploded;
    }
}
