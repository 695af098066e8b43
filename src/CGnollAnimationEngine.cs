/*
 * Maps a gnoll actor's events to animation clips. Each handler, registered on the actor once in
 * OnStart, plays or stops a named clip, and some handlers choose the clip by the type of the event
 * data. m_isWalking records movement so that the walk clip can be replayed after a non-ice stun
 * ends. Idle starts once all callbacks are registered.
 */
using UnityEngine;


public class CGnollAnimationEngine : CNetworkedAnimationEngine 
{
	/// <summary>
	/// Set and cleared only by the move start and stop handlers, and read only when a stun ends.
	/// </summary>
	private bool m_isWalking;
	
	protected override void OnStart() 
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnEndAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		// An any-hit event plays baseHit, separately from the handlers registered for each hit
		// strength.
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(OnAnyHit));
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation));
		// Medium and heavy hits share the heavy hit handler, so both play heavyHit.
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
		
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(RogueBacktabHit));
		
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
		
		Actor.RegisterCallback(EEvents.START_JUMP, new DActorSystemEvent(StartJump));
		Actor.RegisterCallback(EEvents.END_JUMP, new DActorSystemEvent(EndJump));
		
		Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
		Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));
		
		GetAnimation("idle").Play();
	}

	private void OnAnyHit(EEvents id, object data)
	{
		GetAnimation("baseHit").Play();
	}

	private void StartJump(EEvents id, object data)
	{	
		GetAnimation("jump").Play();				
	}
	
	private void EndJump(EEvents id, object data)
	{	
		GetAnimation("jump").Stop();				
	}
	
	private void StartLightHitAnimation(EEvents id, object data)
	{
	}
	
	private void StartHeavyHitAnimation(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}

	private void OnStartWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Play();
		m_isWalking = true;
	}
	
	private void OnStopWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Stop();
		m_isWalking = false;
	}
	
	private void OnStartAttack(EEvents id, object data)
	{
		// Ranged attacks are recognised by CRangedAttack2 data; any other data plays the melee
		// attack clip.
		if (data is CRangedAttack2)
			GetAnimation("rangedAttack").Play();
		else
			GetAnimation("attack").Play();
	}

	private void OnDeath(EEvents id, object data)
	{		
		GetAnimation("idle").Stop();
		// Idle is stopped before death plays.
		GetAnimation("death").Play();	
	}
	
	private void RogueBacktabHit(EEvents id, object data)
	{	
		GetAnimation("backstabHit").Play();
	}
	
	private void RideIn(EEvents id, object data)
	{
		// Only cup and dino vehicles have ride clips, and any other data changes nothing. RideOut
		// applies the same type test, so each ride clip is stopped only on the matching exit.
		if (data is CCupActor)
		{
			GetAnimation("inCupIdle").Play();
		}
		else if (data is CDinoVehicle)
		{
			GetAnimation("dinoRideIdle").Play();
		}
	}
	
	private void RideOut(EEvents id, object data)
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
	
	private void StatusEnter(EEvents id, object data)
	{
		// Status data that is not a stun is ignored. Ice stuns use the frozen clip and other stuns
		// use stunIdle.
		CStunnedStatus stun = data as CStunnedStatus;
		if (stun != null)
		{
			if (stun.m_stunType == EDamageType.ICE)			
				GetAnimation("frozen").Play();
			else
				GetAnimation("stunIdle").Play();
		}
	}
	
	private void StatusExit(EEvents id, object data)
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
				
				// Only the non-ice branch replays walk, so ending a freeze does not restart the
				// walk clip here.
				if(m_isWalking)
					GetAnimation("walk").Play();
			}
		}
	}
	
	private void OnEndAttack(EEvents id, object data)
	{
		// The end event does not say which attack ended, so both attack clips are checked and
		// stopped.
		if (GetAnimation("attack").IsPlaying())
		{
			GetAnimation("attack").Stop();
		}
		if (GetAnimation("rangedAttack").IsPlaying())
		{
			GetAnimation("rangedAttack").Stop();
		}
	}
	
	//summon anim
	private void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}
}
