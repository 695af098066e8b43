/*
 * Drives the Mind Flayer boss's animations from actor events. Cooldown events choose a clip from
 * the skill object in data. The ray skill keeps ray and rayIdle running and sets m_isRay until
 * walking, attacking, the cooldown ending or death stops them. Attacks pick one of three numbered
 * clips from an integer in data. On death, ParaTudo stops the running clips before the death clip
 * plays.
 */
using UnityEngine;

public class CMindFlayerAnimationEngine : CNetworkedAnimationEngine
{
	bool m_isRay;
	
	CSkillMindFlayerRay m_skillTimeStop;
	CSkillMindFlayerVortex m_skillVortex;
	CSkillMindFlayerConfusionTrail m_skillTrail;
	
	protected override void OnStart()
	{
		m_skillTimeStop = GetComponent<CSkillMindFlayerRay>();
		m_skillVortex = GetComponent<CSkillMindFlayerVortex>();
		m_skillTrail = GetComponent<CSkillMindFlayerConfusionTrail>();
		
		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);

		Actor.RegisterCallback(EEvents.START_MIND_FLAYER_ATTACK, OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnStopAttack);

		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
		
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, StartCooldown);
		Actor.RegisterCallback(EEvents.ON_INTERRUPT_COOLDOWN_SKILL, InterruptCooldown);
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, EndCooldown);
		
		Actor.RegisterCallback(EEvents.ON_BOSS_HEAVY_HIT, HeavyHit);

		GetAnimation("idle").Play();
	}
	
	protected override void Update()
	{
        base.Update();
	}
	
	/// <summary>
	/// A heavy hit cancels whichever numbered attack is playing before heavyHit plays.
	/// </summary>
	void HeavyHit(EEvents id, object data)
	{
		GetAnimation("attack01").Stop();
		GetAnimation("attack02").Stop();
		GetAnimation("attack03").Stop();
		
		GetAnimation("heavyHit").Play();
	}
	
	void InterruptCooldown(EEvents id, object data)
	{
		// Interruption stops only the ray clips, not confusionTrail.
		GetAnimation("ray").Stop();
		GetAnimation("rayIdle").Stop();
	}
	
	void EndCooldown(EEvents id, object data)
	{
		GetAnimation("ray").Stop();
		GetAnimation("rayIdle").Stop();
		m_isRay = false;
			
		// confusionTrail is stopped whichever skill's cooldown ended.
		GetAnimation("confusionTrail").Stop();
	}
	
	void StartCooldown(EEvents id, object data)
	{
		// Skill types not listed here start no clip.
		if (data is CSkillMindFlayerRay)
		{
			GetAnimation("ray").Play();
			GetAnimation("rayIdle").Play();
			m_isRay = true;
		}
		else if (data is CSkillMindFlayerRangedAttack)
		{
			GetAnimation("ranged").Play();
		}
		else if (data is CSkillMindFlayerShield)
		{
			GetAnimation("shieldActivate").Play();
		}
		else if (data is CSkillMindFlayerVortex)
		{
			GetAnimation("vortex").Play();
		}
		else if (data is CSkillMindFlayerConfusionTrail)
		{
			GetAnimation("confusionTrail").Play();
		}
	}

	void OnStartWalkingCallback(EEvents id, object data)
	{
		// Starting to walk cancels the ray pose.
		GetAnimation("ray").Stop();
		GetAnimation("rayIdle").Stop();
		m_isRay = false;
		
		GetAnimation("walk").Play();
	}
	
	void OnStopWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Stop();
	}
	
	void OnStartAttack(EEvents id, object data)
	{
		GetAnimation("ray").Stop();
		GetAnimation("rayIdle").Stop();
		m_isRay = false;
		
		// data must be a boxed int, because the unboxing cast throws otherwise. 0 selects
		// attack01, 1 selects attack02, and any other value, for example 2 or -1, selects
		// attack03.
		if ((int)data == 0)
		{
			GetAnimation("attack01").Play();
		}
		else if ((int)data == 1)
		{
			GetAnimation("attack02").Play();
		}
		else
		{
			GetAnimation("attack03").Play();
		}
	}
	
	void OnStopAttack(EEvents id, object data)
	{
		GetAnimation("attack01").Stop();
		GetAnimation("attack02").Stop();
		GetAnimation("attack03").Stop();
	}
	
	/// <summary>
	/// Stops the ray, walk, attack and idle clips and clears m_isRay, so the death clip plays
	/// without them.
	/// </summary>
	void ParaTudo()
	{
		GetAnimation("ray").Stop();
		GetAnimation("rayIdle").Stop();
		m_isRay = false;
		
		GetAnimation("walk").Stop();
		
		GetAnimation("attack01").Stop();
		GetAnimation("attack02").Stop();
		GetAnimation("attack03").Stop();
		
		GetAnimation("idle").Stop();
	}
	
	void OnDeath(EEvents id, object data)
	{
		ParaTudo();
		
		GetAnimation("death").Play();
	}
}
