/*
 * Runs the child CTimeLineEvent components against a clock that advances each frame by deltaTime
 * times m_timeScale. Events are sorted once in Awake. Update fires each event whose start time has
 * passed, keeps events with positive duration in an active list that is updated every frame until
 * they expire or return false, and then calls Dropped. Events can hold the clock through a lock
 * counter and share objects through a name table. Play must be called to start, and the timeline
 * stops itself once the clock reaches Duration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("TimeLine/Time Line")]
public class CTimeLine : CCriticalComponent
{
    public bool m_onScreenTimer;
    public float m_timeScale = 1.0f;
    

    /// <summary>
    /// Triggered events with positive duration that still receive UpdateEvent each frame.
    /// </summary>
    private List<CTimeLineEvent> m_updateEvents = new List<CTimeLineEvent>();
    
    private CTimeLineEvent[] m_events;
    private float m_time;
    /// <summary>
    /// Index of the next untriggered event in the sorted m_events array; every event before it has
    /// already fired.
    /// </summary>
    private int m_lastEvent;
    private bool m_playing;
    private float m_duration;
    /// <summary>
    /// Pause increments this counter and Resume decrements it. The clock runs only while the
    /// counter is zero or below, so nested pauses need matching resumes.
    /// </summary>
    private int m_lockCount;
    private Dictionary<string, GameObject> m_namedObjects = new Dictionary<string, GameObject>();
    
	// Use this for initialization
	void Awake () 
    {
        m_events = GetComponentsInChildren<CTimeLineEvent>();

        // Sorts by start time, then by higher m_priority first, then by shorter duration first.
        // Array.Sort is unstable, so full ties have no fixed order.
        Array.Sort(m_events, (x,y) => 
                              {
            				      if(x.Time < y.Time)
                                      return -1;
                                  else if(x.Time > y.Time)
                                      return 1;
                                  else if(x.m_priority < y.m_priority)
                                      return 1;
                                  else if(x.m_priority > y.m_priority)
                                      return -1;
                                  else if(x.Duration < y.Duration)
                                      return -1;
            					  else if(x.Duration > y.Duration)
                                      return 1;
                                  else
                                      return 0;
                              });


        for(int i = 0; i < m_events.Length; i++)
        {
            // This is the event's end time. Each new maximum is compared against the already
            // padded value and then padded by 2: ends of 3 and 6 give 5 and then 8, while ends of
            // 3 and 5 stay at 5.
            float duration = m_events[i].Time + m_events[i].Duration;
            if(duration > m_duration)
			{
                m_duration = duration;
				m_duration += 2.0f;
			}

        }

       
    }

    void OnGUI()
    {
        if(m_onScreenTimer)
        {
            GUI.depth = -999999;
            GUILayout.Label(m_time.ToString() + " // " + m_lockCount);
        }
        
    }

    public void AddNamedObject(string name, GameObject go)
    {
        // Keys are lowercased, so names match regardless of case, and adding an existing name
        // replaces the stored object.
        m_namedObjects[name.ToLower()] = go;
    }

    public GameObject GetNamedObject(string name)
    {
        GameObject go = null;
        // Unknown names leave go as null.
        m_namedObjects.TryGetValue(name.ToLower(), out go);
        return go;
    }

    public void Play()
    {
        // Restarts from time zero; active events are cleared without being Dropped.
        Reset();
        m_playing = true;
    }

    public void Pause()
    {
        ++m_lockCount;
    }
    public void Resume()
    {
        --m_lockCount;
    }

    public void Stop()
    {
        Reset();
        m_playing = false;
    }

    public void Reset()
    {
        m_time = 0.0f;
        m_lastEvent = 0;
        // Active events are discarded without a Dropped call, and m_lockCount is left as it is.
        m_updateEvents.Clear();
    }

    public bool IsFinished()
    {
        // When the timeline stops itself at Duration, Stop has already cleared the active list, so
        // this becomes true right away.
        return !m_playing && m_updateEvents.Count == 0;
    }

    public float CurrentTime
    {
        get
        {
            return m_time;
        }
    }

    public float Duration
    {
        get
        {
            return m_duration;
        }
    }

	// Update is called once per frame
	void Update () 
    {
        if(m_playing && m_lockCount <= 0)
        {
            //Update updateevent and drop
            for(int i = m_updateEvents.Count - 1; i >= 0; i--)
            {
                CTimeLineEvent t = m_updateEvents[i];
                // An event ends either by returning false or once the time passes its end.
                // UpdateEvent still runs on the frame it expires.
                if(!t.UpdateEvent(m_time) || m_time > t.Duration + t.Time)
                {
                    m_updateEvents.Remove(t);
                    t.Dropped(this);
                }
            }

            //Check new events
            for(int i = m_lastEvent; i < m_events.Length; i++)
            {
                CTimeLineEvent t = m_events[i];
                if(t.Time <= m_time)
                {
                    // The current clock is passed, not the authored start, so time measured from
                    // the trigger begins when the event actually fired, which can be up to a frame
                    // later.
                    t._Trigger(this, m_time);

                    // Zero-duration events are Dropped right after Trigger and never receive
                    // UpdateEvent.
                    if(t.Duration > 0.0f)
                        m_updateEvents.Add(t);
                    else
                        t.Dropped(this);

                    ++m_lastEvent;
                }
                else
                {
                    break;
                }
            }//end for

            // At Duration the clock stops advancing, and Stop resets it and clears the active
            // list.
            if(m_time >= Duration)
            {
                Stop();
            }
            else
                m_time += Time.deltaTime * m_timeScale;
            
        }
	}
}
