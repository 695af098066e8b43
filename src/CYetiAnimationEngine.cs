/*
 * Plays a yeti actor's animations from actor events registered in OnStart, starting from idle.
 * m_isWalking is the shared state: the movement handlers set it and the stun exit handler reads it
 * to restart walk. A backstab hit also asks the actor to drop the death handler.
 */
using UnityEngine;

public class CYetiAnimationEngine : CNetworkedAnimationEngine {
	/// <summary>
	/// Set on ON_START_MOVING and cleared on ON_STOP_MOVING; starts false.
	/// </summary>
	bool m_isWalking;

	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnEndAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		// The any-hit and graded-hit handlers are separate, so a hit raising both ON_ANY_HIT and
		// ON_MEDIUM_HIT requests baseHit and heavyHit.
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(OnAnyHit));
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation));
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(RogueBacktabHit));
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
		Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
		Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));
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
		GetAnimation("attack").Play();
	}

	void OnDeath(EEvents id, object data)
	{
		GetAnimation("death").Play();
		GetAnimation("idle").Stop ();
	}

	void RogueBacktabHit(EEvents id, object data)
	{
		// The fresh delegate has the same target and method as the one registered in OnStart, and
		// .NET delegates compare equal on that, so it names that OnDeath registration for removal.
		Actor.RemoveEventCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		GetAnimation("backstabHit").Play();
	}

	void StatusEnter(EEvents id, object data)
	{
		CStunnedStatus stun = data as CStunnedStatus;
		if (stun != null)
		{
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
				// Only a non-ICE stun restarts walk, and only while m_isWalking is still true.
				if (m_isWalking)
				{
					GetAnimation("walk").Play();
				}
			}
		}
	}

	void OnEndAttack(EEvents id, object data)
	{
		// Each stop is guarded by IsPlaying, so one ON_END_ATTACK ends whichever of attack or
		// leapAttack is running; nothing in this class starts leapAttack.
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
		// CCupVehicle gives inCupIdle and CDinoVehicle gives dinoRideIdle; other data, null
		// included, plays nothing.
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
