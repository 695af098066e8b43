/*
 * Maps a grumbt atroz actor's events to animation clips. A CGrumbtAtrozChainedActor starts asleep
 * on top of idle, wakes when the floor chain is released, and never plays summon. m_walking
 * records movement so that the walk clip is replayed once any stun ends.
 */
using UnityEngine;

public class CGrumbtAtrozAnimationEngine : CNetworkedAnimationEngine 
{
	private bool m_walking;
	
	protected override void OnStart() 
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		// Light hits and shield back hits go to handlers that play nothing; only heavy hits have a
		// clip.
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(OnLightHit));
		Actor.RegisterCallback(EEvents.ON_SHIELD_BACK_LIGHT_HIT, new DActorSystemEvent(OnBackLightHit));
		Actor.RegisterCallback(EEvents.ON_SHIELD_BACK_HEAVY_HIT, new DActorSystemEvent(OnBackHeavyHit));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(OnHeavyHit));
		// The floor chain release is the trigger that plays wakeUp and ends sleep.
		Actor.RegisterCallback(EEvents.FLOOR_CHAIN_RELEASE, new DActorSystemEvent(OnEnrage));
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(OnStartCooldown));
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, new DActorSystemEvent(OnEndCooldown));
		
		Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
		Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));

		GetAnimation("idle").Play();
		
		// Only the chained variant starts with sleep layered over idle.
		if (Actor is CGrumbtAtrozChainedActor)
			GetAnimation("sleep").Play();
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
	
	private void OnEnrage(EEvents id, object data)
	{			
		GetAnimation("wakeUp").Play();
		GetAnimation("sleep").Stop();
	}
	
	private void OnStartCooldown(EEvents id, object data)
	{
		// Only a CChainAttackTool cooldown skill has a clip. The end handler applies the same
		// test, so only that tool stops spinAttack.
		if (data is CChainAttackTool)
			GetAnimation("spinAttack").Play();
	}
	
	private void OnEndCooldown(EEvents id, object data)
	{
		if (data is CChainAttackTool)
			GetAnimation("spinAttack").Stop();
	}
	
	private void OnDeath(EEvents id, object data)
	{
		GetAnimation("death").Play();
	}
	
	private void OnLightHit(EEvents id, object data)
	{
		
	}
	
	private void OnHeavyHit(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}
	
	private void OnBackLightHit(EEvents id, object data)
	{
		
	}
	
	private void OnBackHeavyHit(EEvents id, object data)
	{
		
	}
	
	private void BackstabHit(EEvents id, object data)
	{	
		GetAnimation("backstabHit").Play();
	}
	
	private void RideIn(EEvents id, object data)
	{
		// Ride clips exist only for cup and dino vehicle data, and other data is ignored. RideOut
		// stops the clip that matches the exit data.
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
		CStunnedStatus stun = data as CStunnedStatus;
		if (stun != null)
		{
			// Status data that is not a stun is ignored. Ice stuns play frozen and other stuns
			// play stunIdle.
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
			}
			
			// Unlike the gnoll engine, walking resumes after both ice and non-ice stuns, provided
			// the actor is still moving.
			if(m_walking)
				GetAnimation("walk").Play();
		}
	}
	
	private void Summon(EEvents id, object data)
	{
		// Chained actors skip the summon clip.
		if (!(Actor is CGrumbtAtrozChainedActor))
			GetAnimation("summon").Play();
	}
}
