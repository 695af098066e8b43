/*
 * Base class for timeline events. The timeline calls _Trigger once at the start time, then
 * UpdateEvent every frame while the event is active, then Dropped. Subclasses override these
 * hooks. An event with m_lockTimeline set pauses the timeline until both EventStarted and
 * EventFinished report true.
 */
using UnityEngine;
using System.Collections;

public class CTimeLineEvent : CCriticalComponent
{
    public float m_startTime;
    public float m_duration;
    public int m_priority;
    public bool m_lockTimeline;

    public float Time
    {
        get
        {
            return m_startTime;
        }
    }

    public float Duration
    {
        get
        {
            // Negative durations count as zero, so the timeline drops such an event right after it
            // triggers.
            return m_duration < 0.0f ? 0.0f : m_duration;
        }
    }


    public void _Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_lockTimeline)
        {
            // The pause happens before Trigger runs, so the clock is already held when the
            // subclass acts.
            timeLine.Pause();
            StartCoroutine("Unlock", timeLine);
        }

        Trigger(timeLine, triggerTime);
    }
    
    public virtual void Trigger(CTimeLine timeLine, float triggerTime)
    {
        
    }

    public virtual void Dropped(CTimeLine timeLine)
    {
        
    }

    public virtual bool UpdateEvent(float time)
    {
        return true;
    }

    public virtual bool EventStarted()
    {
        return true;
    }

    public virtual bool EventFinished()
    {
        return true;
    }

    IEnumerator Unlock(CTimeLine tl)
    {
        // Once EventStarted returns true it is not asked again. Resume runs only after
        // EventFinished also returns true, checked every 0.05 seconds, and only while the timeline
        // object still exists.
        bool started = false;
        while(true)
        {

            if(!started)
	            started = EventStarted();

            if(started && EventFinished() && tl)
            {
                tl.Resume();
                break;
            }

            yield return new WaitForSeconds(0.05f);
        }
    }

    protected CTimeLine Timeline
    {
        get
        {
            return gameObject.GetComponentOnParent<CTimeLine>();
        }
    }
}
