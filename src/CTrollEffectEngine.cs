/*
 * Adds troll sounds and effects on top of the basic enemy engine. Each overridden hook calls its
 * base first, then plays a troll sound after a configurable delay. The stun skill is split across
 * two events, with the ground-pound sound on start and the networked impact link on deploy.
 */
using UnityEngine;

[CEffectSlot("OnStunAttackImpact")]
[CEffectSlot("OnStartAttack")]
public class CTrollEffectEngine : CEnemyBasicEffectEngine
{
	/// <summary>
	/// Delays passed as the first argument of PlaySound; only the hit-taken delay has a non-zero
	/// default, 0.1.
	/// </summary>
	public float m_soundHitTakenDelay=0.1f;
	public float m_soundAttackDelay;
    public float m_soundDeathDelay;
    public float m_soundSpecialAttackDelay;
    CFxOffset m_minoPush;

    public CTrollEffectEngine() {}
    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL, new DActorSystemEvent(StunImpact));
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(StunStart));
    }
    protected void StunStart(EEvents p_id, object data)
    {
        PlaySound(m_soundSpecialAttackDelay, "Sounds/Enemies/Troll/GroundPound");
    }
    protected void StunImpact(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnStunAttackImpact", EFxControl.Networked);
    }
    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        PlaySound(m_soundHitTakenDelay, "Sounds/Enemies/Troll/HitTaken");
    }
    protected override void Die(EEvents p_id, object data)
    {
        base.Die(p_id, data);
        PlaySound(m_soundDeathDelay, "Sounds/Enemies/Troll/Death");
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        PlaySound(m_soundAttackDelay, "Sounds/Enemies/Troll/Attack");
        CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
    }

}
