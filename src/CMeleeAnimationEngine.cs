/*
 * Drives a melee enemy's animations. OnStart subscribes handlers for movement, attacks, hits, stun
 * statuses, backstabs, summons and vehicles, each of which plays or stops named clips, and then
 * starts idle. The only state kept is whether the enemy is walking, which is used to resume
 * walking when a non-ice stun ends.
 */
using UnityEngine;

public class CMeleeAnimationEngine : CNetworkedAnimationEngine
{
	private bool m_isWalking;
	
	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);

		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnEndAttack);

		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnAnyHit);
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, StartLightHitAnimation);
		// Medium and heavy hits share the heavyHit clip.
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, StartHeavyHitAnimation);
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, StartHeavyHitAnimation);
		
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);
		
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, RogueBacktabHit);
		
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, Summon);

		Actor.RegisterCallback(EEvents.RIDING_IN, RideIn);
		Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);
		
		GetAnimation("idle").Play();
	}
	
	void OnAnyHit(EEvents id, object data)
	{
		GetAnimation("baseHit").Play();
	}
	
	void StartLightHitAnimation(EEvents id, object data)
	{
		GetAnimation("lightHit").Play();
	}
	
	void StartHeavyHitAnimation(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}
	
	void OnStartWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Play();
		m_isWalking = true;
	}
	
	void OnStopWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Stop();
		m_isWalking = false;
	}
	
	void OnStartAttack(EEvents id, object data)
	{
		// A CRangedAttack2 in data selects leapAttack; any other attack object, including null,
		// plays attack.
		if (data is CRangedAttack2)
		{
			GetAnimation("leapAttack").Play();
		}
		else
		{
			GetAnimation("attack").Play();
		}
	}
	
	void OnDeath(EEvents id, object data)
	{
		GetAnimation("death").Play();
		GetAnimation("idle").Stop();
	}
	
	void RogueBacktabHit(EEvents id, object data)
	{
		GetAnimation("backstabHit").Play();
	}
	
	void StatusEnter(EEvents id, object data)
	{
		// The as cast yields null for statuses that are not stuns, and those are ignored.
		CStunnedStatus stun = data as CStunnedStatus;
		
		if (stun != null)
		{
			// Ice stuns use the frozen clip; any other damage type uses stunIdle.
			if (stun.m_stunType == EDamageType.ICE)
			{
				GetAnimation("frozen").Play();
			}
			else
			{
				GetAnimation("stunIdle").Play();
			}
		}
	}
	
	void StatusExit(EEvents id, object data)
	{
		CStunnedStatus stun = data as CStunnedStatus;

		if (stun != null)
		{
			if (stun.m_stunType == EDamageType.ICE)
			{
				GetAnimation("frozen").Stop();
			}
			else
			{
				GetAnimation("stunIdle").Stop();
				// Walking resumes only after a non-ice stun ends; the end of a freeze does not
				// restart walk.
				if (m_isWalking)
				{
					GetAnimation("walk").Play();
				}
			}
		}
	}
	
	void OnEndAttack(EEvents id, object data)
	{
		// Each attack clip is stopped only if it is running, so ending an attack stops whichever
		// of the two was started.
		if (GetAnimation("attack").IsPlaying())
		{
			GetAnimation("attack").Stop();
		}
		
		if (GetAnimation("leapAttack").IsPlaying())
		{
			GetAnimation("leapAttack").Stop();
		}
	}
	
	void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}

	void RideIn(EEvents id, object data)
	{
		// Only cup and dino vehicles have riding clips for this enemy.
		if (data is CCupVehicle)
		{
			GetAnimation("inCupIdle").Play();
		}
		else if (data is CDinoVehicle)
		{
			GetAnimation("dinoRideIdle").Play();
		}
	}

	void RideOut(EEvents id, object data)
	{
		if (data is CCupVehicle)
		{
			GetAnimation("inCupIdle").Stop();
		}
		else if (data is CDinoVehicle)
		{
			GetAnimation("dinoRideIdle").Stop();
		}
	}
}
