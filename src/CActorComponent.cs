/*
 * Runs the pending async operations that CCriticalComponent keeps, advancing each one by frame
 * time scaled by the owning actor's time scale. The actor is looked up once and cached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CActorComponent : CCriticalComponent
{
    private CActor m_actor;

    public override IEnumerator AsyncOpUpdate()
    {
        while (true)
        {
            // With no operations left, the coroutine clears the running flag and ends, so it must
            // be restarted when new operations arrive.
            if (m_asyncOps.Count == 0)
            {
                this.m_fakeUpdateRunning = false;
                break;
            }

            // Iterating backwards lets RemoveAt drop an entry without shifting the entries not yet
            // visited.
            for (var i = m_asyncOps.Count - 1; i >= 0; i--)
            {
                if (m_asyncOps[i].IsCanceled())
                {
                    m_asyncOps.RemoveAt(i);
                }
                else if (m_asyncOps[i].IsReady())
                {
                    m_asyncOps[i].Trigger();
                    m_asyncOps.RemoveAt(i);
                }
                else
                {
                    m_asyncOps[i].Update(Time.deltaTime * Actor.GetTimeScale());
                }
            }

            yield return 0;
        }
    }

    public CActor Actor
    {
        get
        {
            if (this.m_actor == null)
            {
                this.m_actor = this.GetRequiredComponent<CActor>();
            }
            return m_actor;
        }
    }
}
