/*
 * Interacts with actors that enter its trigger and counts successful hits against m_maxHits, where
 * -1 means no cap. Unless multiHit is set, it hits each actor only once until ClearHitted. It
 * removes itself, or its parent for a grab area, after firing INTERACTION_LAST_HIT. That happens
 * on reaching the cap with m_destroyOnFinish, or at once with m_breakOnShield when the target is a
 * warrior whose CSkillBlock is on course.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class CInteractOnCollison : CInteractionMode
{
    protected int m_totalHits = 0;
    public bool m_isGrabArea = false;
    public bool m_breakOnShield = false;
	public bool multiHit = false;
    protected List<CActor> m_alreadyHitted = new List<CActor>();


    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (!this.enabled) return;
        CActor act = col.GetComponent<CActor>();
        // With m_useFactions set, the layer filter is skipped entirely.
        if (!m_useFactions && !CUnityUtils.CompatibleLayer(col.gameObject.layer, m_interactLayers))
        {
            return;
        }
        if (!act || m_alreadyHitted.Contains(act))
        {
            return;
        }
        if (GetComponent<CNetworkComponent>().IsDestroyed() || m_ignoredObjects.Contains(col.gameObject)) return; // prevent calling it twice when we are reaping

        //if obj has actor and we havent hit the limit, we'll execute the action
        //if after executing we reach the limit, we destroy it
        if (m_maxHits > -1 && m_totalHits >= m_maxHits)
        {
            // Just destroy it, we will not execute anything
        }
        else
        {
            if (Interact(act))
            {
                m_totalHits++;
				// With multiHit set, the actor is not recorded, so it is hit again on each new
				// entry while m_totalHits keeps growing toward the cap. GetHittedNumber then
				// counts recorded actors, not hits.
				if(multiHit == false)m_alreadyHitted.Add(act);
				
				if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_HIT,col);
            }
        }
        bool destroy = m_maxHits > -1 && m_totalHits >= m_maxHits && m_destroyOnFinish;
        // The shield check applies even without m_destroyOnFinish, and it runs whether or not the
        // interaction succeeded.
        if(!destroy && m_breakOnShield && act is CWarriorActor)
        {
            CSkillBlock l = act.GetComponent<CSkillBlock>();
            if(l != null)
            {
                destroy = l.IsOnCourse();
            }
        }
        if (destroy)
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
            gameObject.SetActiveRecursively(false);

        }
    }
    public int GetHittedNumber()
    {
        return m_alreadyHitted.Count;
    }
    public void ClearHitted()
    {
        m_alreadyHitted.Clear();
        m_totalHits = 0;

    }
    public CActor[] GetHitted()
    {
        return m_alreadyHitted.ToArray();
    }
}
