/*
 * Maps a ranged dragon actor's events to animation clips: movement, attacks, hits, death,
 * summoning, stuns and riding each play or stop a named clip. The only state, m_walking, mirrors
 * the movement events so that leaving a non-ice stun can resume the walk loop. Medium and heavy
 * hits share the heavyHit clip.
 */
using UnityEngine;

public class CRangedDragonAnimationEngine : CNetworkedAnimationEngine
{
	/// <summary>
	/// True between ON_START_MOVING and ON_STOP_MOVING; only StatusExit reads it.
	/// </summary>
	private bool	m_walking	= false;

	/// <summary>
	///	Start this instance.
	/// </summary>
	protected override void OnStart() 
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnStopAttack);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, StartLightHitAnimation);
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, StartHeavyHitAnimation);
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, StartHeavyHitAnimation);
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, BackstabHit);
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, Summon);
		Actor.RegisterCallback(EEvents.RIDING_IN, RideIn);
		Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);

		GetAnimation("idle").Play();

	}

	private void StartLightHitAnimation(EEvents id, object data){
		GetAnimation("lightHit").Play();
	}

	private void OnStartWalkingCallback(EEvents id, object data) 
	{
		m_walking = true;
		GetAnimation("walk").Play();
	}
	
	private void OnStopWalkingCallback(EEvents id, object data) 
	{
		m_walking = false;
		GetAnimation("walk").Stop();
	}

	private void OnStartAttack(EEvents id, object data)
	{
		GetAnimation("attack").Play();
	}

	private void OnStopAttack(EEvents id, object data)
	{
		GetAnimation("attack").Stop();
	}

	private void OnDeath(EEvents id, object data)
	{
		GetAnimation("death").Play();
	}

	private void StartHeavyHitAnimation(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}

	private void BackstabHit(EEvents id, object data)
	{
		GetAnimation("backstabHit").Play();
	}

	private void StatusEnter(EEvents id, object data) 
	{
		// Only stun statuses are handled; any other status data, or null, fails the cast and
		// nothing plays. ICE stuns use the frozen clip, and every other stun type uses stunIdle.
		CStunnedStatus stunStatus = data as CStunnedStatus;
		if (stunStatus != null)
		{
			if (stunStatus.m_stunType == EDamageType.ICE)
			{
				GetAnimation("frozen").Play();
			}
			else
			{
				GetAnimation("stunIdle").Play();
			}
		}
	}

	private void RideIn(EEvents id, object data) 
	{
		// The type of the ride target in data picks the idle pose, and any other target plays
		// nothing. RideOut chooses the clip to stop with the same type tests.
		if (data is CCupActor) { 
			GetAnimation("inCupIdle").Play();
		}
		else if (data is CDinoVehicle) { 
			GetAnimation("dinoRideIdle").Play();
		}
	}

	private void RideOut(EEvents id, object data) 
	{
		if (data is CCupActor) { 
			GetAnimation("inCupIdle").Stop();
		}
		else if (data is CDinoVehicle) { 
			GetAnimation("dinoRideIdle").Stop();
		}
	}

	private void StatusExit(EEvents id, object data) 
	{
		// Picks the clip to stop the same way StatusEnter picks the clip to play. Only the
		// stunIdle branch restarts walk while the dragon is still moving; leaving a frozen stun
		// does not.
		CStunnedStatus stunStatus = data as CStunnedStatus;
		if (stunStatus != null)
		{
			if (stunStatus.m_stunType == EDamageType.ICE)
			{
				GetAnimation("frozen").Stop();
			}
			else
			{
				GetAnimation("stunIdle").Stop();

				if (m_walking)
				{
					GetAnimation("walk").Play();
				}
			}
		}
	}

	private void Summon(EEvents id, object data) 
	{
		GetAnimation("summon").Play();
	}
}
