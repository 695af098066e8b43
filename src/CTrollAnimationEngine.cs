/*
 * Drives a troll actor's animations purely from actor events: OnStart subscribes one handler per
 * event and then starts idle, and each handler plays or stops a named animation. The only state is
 * m_walking, which the movement handlers set and the stun exit handler reads so walking resumes.
 * The ride and status handlers pick the animation from the runtime type of the event data, and
 * data of any other type is ignored.
 */
using UnityEngine;

public class CTrollAnimationEngine : CNetworkedAnimationEngine {
	/// <summary>
	/// True between ON_START_MOVING and ON_STOP_MOVING; starts false.
	/// </summary>
	private bool m_walking;

	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		// ON_ANY_HIT has its own handler, so a hit that also raises ON_LIGHT_HIT or ON_HEAVY_HIT
		// requests both baseHit and the graded hit animation.
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(OnAnyHit));
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(OnLightHit));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(OnHeavyHit));
		// Cooldown skill start plays stunAttack, and both its end and its interruption stop it, so
		// stunAttack is stopped however the skill finishes.
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(OnStartStunAttack));
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, new DActorSystemEvent(OnStopStunAttack));
		Actor.RegisterCallback(EEvents.ON_INTERRUPT_COOLDOWN_SKILL, new DActorSystemEvent(OnStopStunAttack));
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
		Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
		Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));

		GetAnimation("idle").Play();
	}

	void OnStartWalkingCallback(EEvents id, object data)
	{
		m_walking = true;
		GetAnimation("walk").Play();
	}

	void OnStopWalkingCallback(EEvents id, object data)
	{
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
	
	void OnStartStunAttack(EEvents id, object data)
	{
		GetAnimation("stunAttack").Play();
	}
	
	void OnStopStunAttack(EEvents id, object data)
	{
		GetAnimation("stunAttack").Stop();
	}

	void StopSomeAnimations()
	{
		GetAnimation("shieldAttack").Stop();
		GetAnimation("walk").Stop();
	}

	void OnDeath(EEvents id, object data)
	{
		GetAnimation("death").Play();
	}

	void OnAnyHit(EEvents id, object data)
	{
		GetAnimation("baseHit").Play();
	}

	void OnLightHit(EEvents id, object data)
	{
		GetAnimation("lightHit").Play();
	}

	void OnHeavyHit(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}

	void BackstabHit(EEvents id, object data)
	{
		GetAnimation("backstabHit").Play();
	}

	void RideIn(EEvents id, object data)
	{
		// The type of data picks the ride pose: a CCupActor gives inCupIdle, a CDinoVehicle gives
		// dinoRideIdle, and null or any other type plays nothing.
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

	void StatusEnter(EEvents id, object data)
	{
		// The as cast yields null for any status other than CStunnedStatus, so other statuses are
		// ignored; ICE stuns show frozen and every other stun type shows stunIdle.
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
			}

			// Runs after either kind of stun ends. For example, start moving, get frozen, then
			// thaw while still moving: m_walking is still true, so walk plays again.
			if (m_walking)
			{
				GetAnimation("walk").Play();
			}
		}
	}

	void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}
}
