/*
 * Drives a ridable creature's sounds and effects from actor events: riding in and out, attacks,
 * the cooldown dash, footsteps, hits and death. An idle effect loops only while there is no rider.
 * Mounting clears it and dismounting restarts it. m_gotDriver and the pending delayed call from
 * Awake are shared between the callbacks, and the delayed call starts the idle effect only if no
 * rider has mounted by then.
 */
using UnityEngine;

[CEffectSlot("OnRideIn")]
[CEffectSlot("OnDash")]
[CEffectSlot("OnBite")]
[CEffectSlot("OnIdle")]
[CEffectSlot("OnRideOut")]
public class CDinoEffectEngine : CEnemySpecialEffectEngine
{
	CFxOffset m_idleEffect;
	bool m_gotDriver;
	CCriticalComponent.CAsyncOpBundle m_bundle;

	public override void Awake()
	{
		base.Awake();
		
		Actor.RegisterCallback(EEvents.ON_PASSENGER_IN,
		                       (id, data) =>
		                       {
			PlayLink("OnRideIn");
			PlaySound(0, "Sounds/Enemies/CK/Dinossaur/Mount");
			ClearIdleEffect();
			m_gotDriver = true;
		});
		Actor.RegisterCallback(EEvents.ON_PASSENGER_OUT,
		                       (id, data) =>
		                       {
			PlayLink("OnRideOut");
			PlayIdleEffect();
			m_gotDriver = false;
		});

		Actor.RegisterCallback(EEvents.ON_START_ATTACKING,
		                       (id, data) =>
		                       {
			// A melee bite gets both a sound and an effect, the ranged attack gets only a sound,
			// and other attack types play nothing.
			if (data is CSkillDinoMeleeAttack)
			{
				PlaySound(0, "Sounds/Enemies/CK/Dinossaur/Bite");
				PlayLink("OnBite");
			}
			else if (data is CRangedAttack2)
			{
				PlaySound(0, "Sounds/Enemies/CK/Dinossaur/FireBreath");
			}
		});
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL,
		                       (id, data) =>
		{
			PlayLink("OnDash");
			PlaySound(0, "Sounds/Enemies/CK/Dinossaur/Charge");
		});
		Actor.RegisterCallback(EEvents.FOOTSTEP, Footstep);

		m_bundle = CallAsync(1, () =>
		{
			if(!m_gotDriver)
			{
				PlayIdleEffect();
			}
		});
	}

	/// <summary>
	/// Disabling stops the idle loop and cancels any pending idle start.
	/// </summary>
	protected override void OnDisable()
	{
		ClearIdleEffect();
	}

	/// <summary>
	/// Besides stopping the idle loop, this cancels the pending delayed idle start, so mounting
	/// before it fires keeps the idle effect from starting.
	/// </summary>
	void ClearIdleEffect()
	{
		if (m_idleEffect != null)
		{
			m_idleEffect.Stop();
			m_idleEffect = null;
		}
		if (m_bundle != null)
		{
			m_bundle.Cancel();
			m_bundle = null;
		}
	}

	void PlayIdleEffect()
	{
		ClearIdleEffect();
		m_idleEffect = PlayLink("OnIdle");
	}

	protected override void Die(EEvents p_id, object data)
	{
		base.Die(p_id, data);

		PlaySound(0, "Sounds/Enemies/CK/Dinossaur/Death");
	}

	/// <summary>
	/// Replaces the base hit handling with a single sound, since base.HitTaken is not called.
	/// </summary>
	protected override void HitTaken(EEvents p_id, object data)
	{
		PlaySound(0, "Sounds/Enemies/CK/Dinossaur/HitTaken");
	}

	protected void Footstep(EEvents p_id, object data)
	{
		PlaySound(0, "Sounds/Enemies/CK/Dinossaur/Footstep");
	}
};
