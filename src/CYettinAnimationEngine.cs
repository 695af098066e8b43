/*
 * Plays a yettin actor's animations from actor events, after running the base OnStart first.
 * Cooldown-skill events drive the attack animation, while the normal attack events drive
 * rangedAttack. m_isWalking is set by the movement handlers and lets the stun exit handler restart
 * walking.
 */
using UnityEngine;

public class CYettinAnimationEngine : CNetworkedAnimationEngine {
	bool m_isWalking;

	protected override void OnStart()
	{
		// The base setup runs before this class registers its own handlers.
		base.OnStart();

		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		// Cooldown skill start and end map to attack, while ON_START_ATTACKING and ON_END_ATTACK
		// map to rangedAttack, so handler names differ from the events they serve.
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, new DActorSystemEvent(OnEndAttack));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartRangedAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnEndRangedAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(OnAnyHit));
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation));
		// Medium and heavy hits share one handler and both play heavyHit.
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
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
		// Logs each walk start and stop to the Unity console.
		Debug.Log("Play walk");
		m_isWalking = true;

	}

	void OnStopWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Stop();
		Debug.Log("Stop walk");
		m_isWalking = false;
	}

	void OnStartAttack(EEvents id, object data)
	{
		GetAnimation("attack").Play();
	}

	void OnEndAttack(EEvents id, object data)
	{
		// Stops attack only while it is playing, so an end event with no matching start does
		// nothing; the ranged handler below uses the same guard.
		if (GetAnimation("attack").IsPlaying())
		{
			GetAnimation("attack").Stop();
		}
	}

	void OnStartRangedAttack(EEvents id, object data)
	{
		GetAnimation("rangedAttack").Play();
	}
	
	void OnEndRangedAttack(EEvents id, object data)
	{
		if (GetAnimation("rangedAttack").IsPlaying())
		{
			GetAnimation("rangedAttack").Stop();
		}
	}

	void OnDeath(EEvents id, object data)
	{
		GetAnimation("death").Play();
		GetAnimation("idle").Stop();
	}

	void StatusEnter(EEvents id, object data)
	{
		CStunnedStatus stun = data as CStunnedStatus;
		if (stun != null)
		{
			// ICE stuns show frozen and any other stun type shows stunIdle; statuses that are not
			// CStunnedStatus give null and are ignored.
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

				// Walk resumes only after a non-ICE stun, and only if no ON_STOP_MOVING arrived
				// meanwhile. For example, moving, then stunned, then the stun ends while still
				// moving gives walk plus a log line.
				if (m_isWalking)
				{
					Debug.Log("Play walk");
					GetAnimation("walk").Play();
				}
			}
		}
	}

	void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}

	void RideIn(EEvents id, object data)
	{
		// CCupVehicle gives inCupIdle and CDinoVehicle gives dinoRideIdle; other data plays
		// nothing.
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
