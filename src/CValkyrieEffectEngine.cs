/*
 * Plays networked effect links for the valkyrie's heal pulse deploy and for the start of its
 * attacks, on top of the basic enemy effects.
 */
using UnityEngine;

[CEffectSlot("OnHealPulse")]
[CEffectSlot("OnStartAttack")]
public class CValkyrieEffectEngine : CEnemyBasicEffectEngine
{
	CFxOffset m_minoPush;

	public CValkyrieEffectEngine() {}
	public override void Start()
	{
		base.Start();
		Actor.RegisterCallback(EEvents.HEAL_PULSE_DEPLOY, delegate(EEvents id, object data) { PlayLink("OnHealPulse", EFxControl.Networked); });
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, delegate(EEvents id, object data) { PlayLink("OnStartAttack", EFxControl.Networked); });
	}
}
