/*
 * Throwing the bomb starts a networked fuse effect and keeps it. On the last interaction hit, the
 * fuse stops if it was ever started, and the explosion plays.
 */
using UnityEngine;

[CEffectSlot("Explosion")]
[CEffectSlot("Fuse")]
public class CRogueBombEffectEngine : CBaseEffectEngine
{
    private CFxOffset m_pack;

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
        // Null if the bomb explodes without a throw event first.
        if (m_pack != null)
        {
            m_pack.Stop();
        }

                
        CFxManager.GetInstance().PlayLink(this, "Explosion");
        
    }
}
