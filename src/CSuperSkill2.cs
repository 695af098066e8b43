/*
 * Base super skill that starts only when the hero has a super charge. Begin locks movement and
 * action rules, deploy spends one charge, and end or interrupt unlock them; each step raises its
 * own super-skill event. Because the charge is spent at deploy, an interrupt before deploy costs
 * nothing.
 */
using UnityEngine;

public class CSuperSkill2 : CClockedBrainTool {
	protected IRulesSemaphore m_semaphore;

	public virtual void Start() {
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[]{ ERules.WALK, ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL});
	}

	public override void Use() {
		// Without a charge the use is silently ignored.
		if (((CHeroActor)Actor).GetChargeSuper() > 0) {
			base.Use();
		}
	}

	protected override void OnBegin() {
		Actor.TriggerEvent(EEvents.ON_START_SUPER_SKILL, this);
		m_semaphore.Lock();
	}

	protected override void OnDeploy() {
		((CHeroActor)Actor).ChangeSuperCount(-1);
		Actor.TriggerEvent(EEvents.ON_DEPLOY_SUPER_SKILL, this);
		base.OnDeploy();
	}

	protected override void OnEnd() {
		Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
		m_semaphore.Unlock();
	}

	protected override void OnInterrupt() {
		Actor.TriggerEvent(EEvents.ON_INTERRUPT_SUPER_SKILL, this);
		m_semaphore.Unlock();
	}
}
