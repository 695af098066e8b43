/*
 * Plays a valkyrie actor's animations in response to actor events registered in OnStart, starting
 * from idle. m_walking is the shared state: the movement handlers swap between walk and wingIdle,
 * and the stun exit handler reads it to restart walking.
 */
using UnityEngine;

public class CValkyrieAnimationEngine : CNetworkedAnimationEngine {
	/// <summary>
	/// Set on ON_START_MOVING and cleared on ON_STOP_MOVING; starts false.
	/// </summary>
	private bool m_walking;

	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation));
		// Medium and heavy hits share StartHeavyHitAnimation, so both play heavyHit.
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
		Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
		Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));

		GetAnimation("idle").Play();
	}

	void StartLightHitAnimation(EEvents id, object data)
	{
		GetAnimation("lightHit").Play();
	}

	void OnStartWalkingCallback(EEvents id, object data)
	{
		m_walking = true;
		// wingIdle is stopped so it does not run alongside walk; it comes back when movement
		// stops.
		GetAnimation("wingIdle").Stop();
		GetAnimation("walk").Play();
	}

	void OnStopWalkingCallback(EEvents id, object data)
	{
		// Checked before m_walking is cleared, so wingIdle only plays on a real walk-to-stop
		// transition; a stop event with no earlier start leaves wingIdle untouched.
		if (m_walking)
		{
			GetAnimation("wingIdle").Play();
		}

		m_walking = false;
		GetAnimation("walk").Stop();
	}

	void OnStartAttack(EEvents id, object data)
	{
		GetAnimation("attack").Play();
	}
	
	void OnStopAttack(EEvents id, object data)
	{
		GetAnimation("attack").Stop();
	}

	void OnDeath(EEvents id, object data)
	{
		GetAnimation("death").Play();
	}

	void StartHeavyHitAnimation(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}

	void BackstabHit(EEvents id, object data)
	{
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

	void RideIn(EEvents id, object data)
	{
		// The type of data picks the ride pose: CCupActor gives inCupIdle and CDinoVehicle gives
		// dinoRideIdle; anything else, null included, does nothing.
		if (data is CCupActor)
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
		if (data is CCupActor)
		{
			GetAnimation("inCupIdle").Stop();
		}
		else if (data is CDinoVehicle)
		{
			GetAnimation("dinoRideIdle").Stop();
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
				// Only a non-ICE stun resumes walk here; leaving frozen stops the frozen animation
				// and does not restart walk, even if m_walking is true.
				if (m_walking)
				{
					GetAnimation("walk").Play();
				}
			}
		}
	}

	void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}
}
