/*
 * Interacts with each actor in the trigger at most once per m_clock-second window, and repeats the
 * interaction while the actor stays inside. OnTriggerEnter and OnTriggerStay share the same
 * filter. They skip objects inside any registered ignored checker, targets off m_interactLayers
 * and, with m_rollSafe, targets whose CRollTool is on course. A passing actor is stamped into
 * m_targetList, which blocks it until RemoveOldOnes drops the stamp.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// Pairs an actor with the Time.time at which it was last interacted with.
/// </summary>
struct EnemyInfo
{
    public EnemyInfo(CActor actor, float time)
    {
        m_actor = actor;
        m_time = time;
    }

    public CActor m_actor;
    public float m_time;

}

public class CClockedCollisionInteract : CInteractionMode
{
    public float m_clock = 1.0f;
    public bool m_rollSafe;
    private List<EnemyInfo> m_targetList = new List<EnemyInfo>();
    private List<CInsideColliderCheck> m_ignoredCheckers = new List<CInsideColliderCheck>();

    void Update()
    {
        RemoveOldOnes();
    }

    void OnTriggerEnter(Collider col)
    {
        if(!this.enabled) return;
        for (int i = 0; i < m_ignoredCheckers.Count; i++)
        {
            if(m_ignoredCheckers[i].GetWhowsInside().Contains(col.gameObject))
            {
                return;
            }
        }
        if (CUnityUtils.CompatibleLayer(col.gameObject.layer, m_interactLayers))
        {
            if (m_rollSafe)
            {
                CRollTool rt = col.GetComponent<CRollTool>();
                if (rt != null && rt.IsOnCourse()) return;
            }
            CActor act = col.GetComponent<CActor>();
            if (act && !InTheList(act))
            {
                m_targetList.Add(new EnemyInfo(act, Time.time));
				
				// The hit event fires before the interaction and regardless of what base.Interact
				// returns.
				if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_HIT,col);
				
                base.Interact(act);
            }
        }
    }

    /// <summary>
    /// Lets an actor that never leaves be hit again once its stamp expires. Example: with m_clock 1
    /// and a stamp at 3.0 s, Update at 4.05 s removes the stamp and the following stay call
    /// interacts again.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if(!this.enabled) return;
        for (int i = 0; i < m_ignoredCheckers.Count; i++)
        {
            if (m_ignoredCheckers[i].GetWhowsInside().Contains(col.gameObject))
            {
                return;
            }
        }
        if (CUnityUtils.CompatibleLayer(col.gameObject.layer, m_interactLayers))
        {
            if (m_rollSafe)
            {
                CRollTool rt = col.GetComponent<CRollTool>();
                if (rt != null && rt.IsOnCourse()) return;
            }
            CActor act = col.GetComponent<CActor>();
            if (act && !InTheList(act))
            {
                m_targetList.Add(new EnemyInfo(act, Time.time));
				if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_HIT,col);
				
                base.Interact(act);
            }
        }
    }

    private bool InTheList(CActor actor)
    {
        bool found = false;
        foreach (EnemyInfo info in m_targetList)
        {
            if (actor == info.m_actor)
            {
                found = true;
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// Removes at most one expired stamp per call, the first found scanning from the newest end, so
    /// any other expired stamps wait for later frames.
    /// </summary>
    private void RemoveOldOnes()
    {
        for (int i = m_targetList.Count - 1; i >= 0; i--)
        {
            if (Time.time - m_targetList[i].m_time > m_clock)
            {
                m_targetList.RemoveAt(i);
                break;
            }
        }
    }

    public void SetClock(float val)
    {
        m_clock = val;
    }

    public void AddIgnoredChecker(CInsideColliderCheck checker)
    {
        m_ignoredCheckers.Add(checker);
    }
    public void RemoveIgnoredChecker(CInsideColliderCheck checker)
    {
        m_ignoredCheckers.Remove(checker);
    }
    /// <summary>
    /// Returns the objects of actors still inside their window, in the order they were stamped.
    /// </summary>
    public List<GameObject> GetAllHitted()
    {
        List<GameObject> gList = new List<GameObject>();
        foreach (EnemyInfo info in m_targetList)
        {
            gList.Add(info.m_actor.gameObject);
        }
        return gList;
    }
}
