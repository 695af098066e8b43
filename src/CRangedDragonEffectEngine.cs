/*
 * Adds an attack-start effect to the base attack reaction and plays a flee effect when the actor
 * raises its ranged dragon flee event.
 */
using UnityEngine;

[CEffectSlot("OnStartAttack")]
[CEffectSlot("OnFlee")]
public class CRangedDragonEffectEngine : CEnemyBasicEffectEngine
{
    CFxOffset m_minoPush;

    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.START_RANGED_DRAGON_FLEE, StartFlee);
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        CFxManager.GetInstance().PlayLink(this, "OnStartAttack");
    }

    protected void StartFlee(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnFlee");
    }
}
