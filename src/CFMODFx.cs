/*
 * Plays a named FMOD event at this object's position and keeps it following the object. While the
 * state is not Stopped, Update pushes the position to CFMODManager each frame and calls Stop once
 * the manager reports that the event is no longer updating. SpecificStop stops the event only when
 * the manager is initialized, but drops the reference in either case. Intensity becomes the
 * event's volume.
 */
using UnityEngine;

public class CFMODFx : CFxInstance
{
    public int m_importance;
    public string m_FMODEventName;
    public bool m_isVO;
    
    protected FMOD.Event m_event;

    public override void Update()
    {
        base.Update();

        if (m_event == null)
        {
            return;
        }

        // A false return from UpdateEvent is taken to mean that the event has ended.
        if (m_state != FxStates.Stopped && !CFMODManager.UpdateEvent(m_event, transform.position))
        {
            Stop();
        }
    }

    protected override void SpecificPlay(float p_intensity)
    {
        // If the result is null, which is logged only in debug mode, Update and intensity changes
        // do nothing.
        m_event = CFMODManager.PlayEvent(m_FMODEventName, transform.position, p_intensity);
        if (m_event == null && CFMODManager.isDebugging)
        {
            Debug.Log("Failed to play event " + m_FMODEventName + " at " + Time.time);
        }
    }

    protected override void SpecificSetIntensity(float p_intensity)
    {
        if (m_event != null)
        {
            CFMODManager.SetVolume(m_event, p_intensity);
        }
    }

    protected override void SpecificStop()
    {
        if (m_event != null)
        {
            if (CFMODManager.m_initialized)
            {
                m_event.stop();
            }
            m_event = null;
        }
    }

    protected override float SpecificGetTotalTime()
    {
        return CFMODManager.GetTotalTime(m_FMODEventName);
    }

    protected override int SpecificGetResourceID()
    {
        // The event name's hash is the resource ID, so instances of the same event share it.
        return m_FMODEventName.GetHashCode();
    }

    /// <summary>
    /// Verifica se continua tocando
    /// </summary>
    public override bool isPlaying()
    {
        return base.isPlaying();
    }


    /// <summary>
    /// An event counts as voice-over when m_isVO is set or its name contains "_vo" in any case, as
    /// in "Hero_VO_Hit". Voice-over events get the manager's shared regulator; others get null.
    /// </summary>
    public override IRegulator GetRegulator()
    {
        if (m_isVO)
        {
            return CFMODManager.m_regulator;
        }
        else
        {
            string md = m_FMODEventName.ToLower();
            if (md.Contains("_vo"))
            {
               return CFMODManager.m_regulator;
            }
        }

        return null;
    }
}
