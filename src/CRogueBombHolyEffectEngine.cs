/*
 * Runs the same fuse-then-explosion sequence as the plain rogue bomb: a throw starts and keeps the
 * networked fuse, and the last hit stops it and plays the explosion.
 */
using UnityEngine;

[CEffectSlot("Explosion")]
[CEffectSlot("Fuse")]
public class CRogueBombHolyEffectEngine : CBaseEffectEngine
{
    CFxOffset m_pack;
    public override void Awake()
    {
        base.Awake();

        Actor.RegisterCallback(EEvents.GET_THROWN, Throw);
        Actor.RegisterCallback(EEvents.INTERACTION_LAST_HIT, Explode);
    }

    private void Throw(EEvents id, object data)
    {
        m_pack = CFxManager.GetInstance().PlayLink(this, "Fuse", EFxControl.NetworkedWithControl);
    }

    private void Explode(EEvents id, object data)
    {
        // Skipped when no throw event came first.
        if (m_pack != null)
        {
            m_pack.Stop();
        }


        CFxManager.GetInstance().PlayLink(this, "Explosion");

    }
}
