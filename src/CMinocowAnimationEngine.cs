/*
 * Drives the Minocow's animations from actor events. Attacks and skills pick a clip from the
 * object in data, and each end handler maps the same object back to the same clip, stopping it
 * only if it is running. An enrage flag chooses between walk and berserkWalk. The enrage start and
 * end handlers swap a walk clip that is already running, so the change shows mid-stride.
 */
using UnityEngine;

public class CMinocowAnimationEngine : CNetworkedAnimationEngine
{
	/// <summary>
	/// The actor's own melee attack component, fetched in OnStart. Only attacks raised by this
	/// exact instance use the melee clip.
	/// </summary>
	private CMeleeAttack m_melee;
	private bool m_isBerserk;
	
	protected override void OnStart()
	{
		m_melee = GetComponent<CMeleeAttack>();

		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);

		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnEndAttack);

		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, OnStartSkill);
		Actor.RegisterCallback(EEvents.ON_END_SUPER_SKILL, OnEndSkill);
		// The area stun skill shares the melee clip; other cooldown skills start nothing.
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, (id,data) =>
		{
			if( data is CAreaStunTool)
			{
				GetAnimation("melee").Play();
			}
		});
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, (id,data) =>
		{
			if( data is CAreaStunTool)
			{
				if (GetAnimation("melee").IsPlaying())
				{
					GetAnimation("melee").Stop();
				}
			}
		});

		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, StartHeavyHitAnimation);
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);
		
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, Summon);
		
		// Entering enrage swaps only a running plain walk. Otherwise the flag takes effect at the
		// next start-walking event.
		Actor.RegisterCallback(EEvents.START_ENRAGE, (id,data) => 
		{
			m_isBerserk = true;
			
			CAnimationData2 walk = GetAnimation("walk");
			
			if (walk.IsPlaying())
			{
				walk.Stop();
				GetAnimation("berserkWalk").Play();
			}
		});
		
		Actor.RegisterCallback(EEvents.END_ENRAGE, EndEnrage);
		
		GetAnimation("idle").Play();
	}
	
	void EndEnrage(EEvents id, object data)
	{
		// Mirrors the enrage start: a running berserkWalk is swapped back to walk.
		m_isBerserk = false;
		
		CAnimationData2 walk = GetAnimation("berserkWalk");
		
		if (walk.IsPlaying())
		{
			walk.Stop();
			GetAnimation("walk").Play();
		}
	}
	
	void OnStartSkill(EEvents id, object data)
	{
		if (data is CSkillSpawnCreep)
		{
			GetAnimation("monsterSummon").Play();
		}
		else if (data is CFactionCharge)
		{
			GetAnimation("rushAttack").Play();
		}
		else if (data is CCreepToss)
		{
			GetAnimation("monsterPush").Play();
		}
		else if (data is CMilkAttack)
		{
			GetAnimation("attack").Play();
		}
	}
	
	void OnEndSkill(EEvents id, object data)
	{
		// Stays null for skill types not mapped below, so nothing is stopped for them.
		CAnimationData2 animData = null;
		
		if (data is CSkillSpawnCreep)
		{
			animData = GetAnimation("monsterSummon");
		}
		else if (data is CFactionCharge)
		{
			animData = GetAnimation("rushAttack");
		}
		else if (data is CCreepToss)
		{
			animData = GetAnimation("monsterPush");
		}
		else if (data is CMilkAttack)
		{
			animData = GetAnimation("attack");
		}
		
		if (animData != null && animData.IsPlaying())
		{
			animData.Stop();
		}
		
	}
	
	void StartHeavyHitAnimation(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}
	
	void OnStartWalkingCallback(EEvents id, object data)
	{
		if (m_isBerserk)
		{
			GetAnimation("berserkWalk").Play();
		}
		else
		{
			GetAnimation("walk").Play();
		}
	}
	
	void OnStopWalkingCallback(EEvents id, object data)
	{
		// Both walk variants are stopped when movement stops.
		CAnimationData2 animation = GetAnimation("walk");
		
		if (animation.IsPlaying())
		{
			animation.Stop();
		}
		
		CAnimationData2 berserkWalk = GetAnimation("berserkWalk");
		
		if (berserkWalk.IsPlaying())
		{
			berserkWalk.Stop();
		}
	}
	
	void OnStartAttack(EEvents id, object data)
	{
		// This is a reference comparison with m_melee, so another CMeleeAttack instance or any
		// other type falls through to attack.
		if (data is CMeleeAttack && (CMeleeAttack)data == m_melee)
		{
			GetAnimation("melee").Play();
		}
		else
		{
			GetAnimation("attack").Play();
		}
	}
	
	void OnEndAttack(EEvents id, object data)
	{
		// Uses the same test as OnStartAttack, so the clip stopped is the one that attack started.
		if (data is CMeleeAttack && (CMeleeAttack)data == m_melee)
		{
			if (GetAnimation("melee").IsPlaying())
			{
				GetAnimation("melee").Stop();
			}
		}
		else
		{
			if (GetAnimation("attack").IsPlaying())
			{
				GetAnimation("attack").Stop();
			}
		}
	}
	
	void OnDeath(EEvents id, object data)
	{
		GetAnimation("idle").Stop();
		GetAnimation("death").Play();
	}
	
	void StatusEnter(EEvents id, object data)
	{
		
	}
	
	void StatusExit(EEvents id, object data)
	{
		
	}
	
	void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}
}
