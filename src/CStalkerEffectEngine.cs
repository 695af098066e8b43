/*
 * Maps three attack events of the actor to networked effect links. The start of attacking plays
 * the appear slot, the deploy plays the attack slot and the end of the attack plays the disappear
 * slot.
 */
using UnityEngine;

[CEffectSlot("OnStalkerAppear")]
[CEffectSlot("OnStalkerAttack")]
[CEffectSlot("OnStalkerDisappear")]

public class CStalkerEffectEngine : CEnemySpecialEffectEngine
{
	public CStalkerEffectEngine() {}
	public override void Awake()
	{
		base.Awake();
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, delegate(EEvents id, object data) { CFxManager.GetInstance().PlayLink(this, "OnStalkerAppear", EFxControl.Networked); });
		Actor.RegisterCallback(EEvents.ON_DEPLOY_ATTACK, delegate(EEvents id, object data) { CFxManager.GetInstance().PlayLink(this, "OnStalkerAttack", EFxControl.Networked); });
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, delegate(EEvents id, object data) { CFxManager.GetInstance().PlayLink(this, "OnStalkerDisappear", EFxControl.Networked); });
	}
}
