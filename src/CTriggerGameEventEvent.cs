using UnityEngine;

/// <summary>
/// Generic game event trigger.
/// </summary>
public class CTriggerGameEventEvent : CTimeLineEvent 
{
    public EGameEvent m_gameEvent;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // Fired once through the static engine, with no target object.
        CGameEventEngine.StaticTriggerEvent(m_gameEvent);
    }
}
