/*
 * Plays the placement effect when the banner starts and again when it lands on the floor. It keeps
 * that effect's handle in m_floorFx so the effect can be stopped when a player holds the banner.
 * On timed destruction it stops the effect and plays a one-shot death effect. The null check keeps
 * repeated floor placements from stacking the effect.
 */
using UnityEngine;

[CEffectSlot("OnPlace")]
[CEffectSlot("OnDeath")]
public class CBannerEffectEngine : CBaseEffectEngine
{
    public const string FX_PLACE = "OnPlace";
    public const string FX_DEATH = "OnDeath";

    private CFxOffset m_floorFx;

    public override void Awake()
    {
        base.Awake();

        Actor.RegisterCallback(EEvents.BANNER_ON_FLOOR_PLACED, delegate(EEvents id, object data)
        {
            if (m_floorFx == null)
            {
                m_floorFx = CFxManager.GetInstance().PlayLink(this, FX_PLACE, EFxControl.NetworkedWithControl);
            }
        });
        Actor.RegisterCallback(EEvents.BANNER_ON_PLAYER_HOLD, delegate(EEvents id, object data)
        {
            StopAndClear(ref m_floorFx);
        });
        Actor.RegisterCallback(EEvents.ON_TIMED_DESTROY, delegate(EEvents id, object data)
        {
            StopAndClear(ref m_floorFx);
            CFxManager.GetInstance().PlayLink(this, FX_DEATH, EFxControl.Networked);
        });
    }

    public override void Start()
    {
        base.Start();
        m_floorFx = CFxManager.GetInstance().PlayLink(this, FX_PLACE, EFxControl.NetworkedWithControl);
    }
}
