/*
 * Hits actors on trigger contact, on the owning instance only, and after each successful hit makes
 * the hit actor's colliders ignore the owner's collider for about half a second. IgnoreCollider
 * records each suppression with its time in m_info, and Update lifts it once the record is older
 * than 0.5 s. Successful hits count against m_maxHits, where -1 means no cap, and each actor is
 * hit once until ClearHitted. Reaching the cap with m_destroyOnFinish destroys the object, or its
 * parent for a grab area.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class CBlinkInteractOnCollison : CInteractionMode
{
    protected int m_totalHits = 0;
    public bool m_isGrabArea = false;
    protected List<CActor> m_alreadyHitted = new List<CActor>();
    private List<CBlinkInfo> m_info = new List<CBlinkInfo>();
    /// <summary>
    /// Set through SetOwner; while it is unset no collisions are suppressed or restored.
    /// </summary>
    private CActor m_owner = null;

    void Update()
    {
        // Walks backwards so RemoveAt does not shift entries still to be checked; colliders
        // destroyed in the meantime are skipped when restoring.
        for (int i = m_info.Count -1; i >= 0; i--)
        {
            if (Time.time- m_info[i].m_time > 0.5f)
            {
                if (m_owner)
                {
                    foreach (Collider c in m_info[i].m_colliders)
                    {
						if(c)Physics.IgnoreCollision(c,m_owner.collider,false);
						
                    }
                }
                m_info.RemoveAt(i);
            }
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (!this.enabled) return;
        if (GetComponent<CNetworkComponent>().IsDestroyed()) return; // prevent calling it twice when we are reaping
        if (
            !CUnityUtils.CompatibleLayer(col.gameObject.layer, m_interactLayers)
            || m_ignoredObjects.Contains(col.gameObject)
            )
        {
            return;
        }

        if (!CNetwork.IsMine(this))
        {
            return;
        }
        CActor act = col.GetComponent<CActor>();
        if (!act || m_alreadyHitted.Contains(act))
        {
            return;
        }
        //if obj has actor and we havent hit the limit, we'll execute the action
        //if after executing we reach the limit, we destroy it
        if (m_maxHits > -1 && m_totalHits >= m_maxHits)
        {
            // Just destroy it, we will not execute anything
        }
        else
        {
            // Only interactions that return true are counted and recorded, so an actor the
            // interaction refuses can be tried again on its next entry.
            if (Interact(act))
            {
                m_totalHits++;
                IgnoreCollider(act);
                m_alreadyHitted.Add(act);
				
				if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_HIT,col);
            }
        }
        // Example: with m_maxHits 2 and m_destroyOnFinish set, the second successful hit brings
        // m_totalHits to 2 and the object is removed in that same call.
        if (m_maxHits > -1 && m_totalHits >= m_maxHits && m_destroyOnFinish)
        {
				if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_LAST_HIT,col);
                if (m_isGrabArea)
                {
                    CNetwork.Destroy(transform.parent.gameObject);
                }
                else
                {
                    CNetwork.Destroy(gameObject);
                }
                CNetwork.Destroy(gameObject);
                gameObject.SetActiveRecursively(false);
            
        }
    }
    public int GetHittedNumber()
    {
        return m_alreadyHitted.Count;
    }
    /// <summary>
    /// Resets both the per-actor list and the hit count, so the cap starts over and earlier actors
    /// can be hit again.
    /// </summary>
    public void ClearHitted()
    {
        m_alreadyHitted.Clear();
        m_totalHits = 0;

    }
    public CActor[] GetHitted()
    {
        return m_alreadyHitted.ToArray();
    }
    public void SetOwner(CActor act)
    {
        m_owner = act;
    }
    /// <summary>
    /// Registers every collider on the actor as ignoring the owner's collider and stamps them with
    /// the current time so Update can undo it later.
    /// </summary>
    void IgnoreCollider(CActor actor)
    {
        if (!m_owner) return;
        Collider[] components = actor.GetComponents<Collider>();
        foreach (Collider c in components)
        {
            Physics.IgnoreCollision(c, m_owner.collider);
        }
        m_info.Add(new CBlinkInfo(Time.time, components));
    }
    private class CBlinkInfo
    {
        public CBlinkInfo(float time, Collider[] list)
        {
            m_colliders = list;
            m_time = time;
        }
        public float m_time;
        public Collider[] m_colliders;
    }

}
