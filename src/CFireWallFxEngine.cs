/*
 * Plays the looping fire wall effect only on the owning client, and when the timed destroy event
 * fires, stops it and plays a networked end effect at the wall's position.
 */
using UnityEngine;

public class CFireWallFxEngine : CBaseEffectEngine
{
    private CFxOffset m_pack;

    public override void Start()
    {
        base.Start();
        if (!CNetwork.IsMine(this))
        {
            return;
        }
        m_pack = CFxManager.StaticPlay("Players/Mage/fireWall", gameObject, EFxControl.Networked);
        Actor.RegisterCallback(EEvents.ON_TIMED_DESTROY, OnTimedDestroy);
    }

    private void OnTimedDestroy(EEvents id, object data)
    {
        StopAndClear(ref m_pack);
        CFxManager.StaticPlay("Players/Mage/CSFireWallEnd", transform.position, EFxControl.Networked);
    }
}
