using System;
using UnityEngine;

public class CToggleFrogSpawningEvent : CTimeLineEvent 
{
    public CFrogSpawner m_frogSpawner;  //terrain object with the Frog Spawner
    public Boolean m_spawn;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // Passes the flag through, so the same event type both enables and disables frog spawning.
        m_frogSpawner.ToggleSpawning(m_spawn);
    }
}
