/*
 * Maps a gnoll commander actor's events to animation clips, in the same way as the gnoll engine,
 * but with command clips for super skills. m_isWalking records movement so that a stun exit can
 * resume walking. Idle starts after every callback is registered in OnStart.
 */
using UnityEngine;

public class CGnollCommanderAnimationEngine : CNetworkedAnimationEngine 
{
	private bool m_isWalking;
	
	protected override void OnStart() 
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnEndAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		// Light, medium and heavy hit events go to handlers that play nothing.
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation));
		Actor.RegisterCallback(EEvents.ON_MEDIUM_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
		
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(RogueBacktabHit));
		
		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, new DActorSystemEvent(OnStartCommand));
		Actor.RegisterCallback(EEvents.ON_END_SUPER_SKILL, new DActorSystemEvent(OnEndCommand));
		
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));

		GetAnimation("idle").Play();
	}
	
	private void StartLightHitAnimation(EEvents id, object data)
	{
	}
	
	private void StartHeavyHitAnimation(EEvents id, object data)
	{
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
		GetAnimation("attack").Play();
	}

	private void OnDeath(EEvents id, object data)
	{		
		// Death plays first and idle is stopped afterwards.
		GetAnimation("death").Play();	
		GetAnimation("idle").Stop();
	}
	
	private void RogueBacktabHit(EEvents id, object data)
	{	
		GetAnimation("backstabHit").Play();
	}
	
	private void StatusEnter(EEvents id, object data)
	{
		CStunnedStatus stun = data as CStunnedStatus;
		// Only ice stuns get a clip on entry; other stun types change no animation when they
		// start.
		if (stun != null)
		{
			if (stun.m_stunType == EDamageType.ICE)			
				GetAnimation("frozen").Play();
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
			else if(m_isWalking)
			{
				GetAnimation("walk").Play();
			}
		}
	}
	
	private void OnEndAttack(EEvents id, object data)
	{
		if (GetAnimation("attack").IsPlaying())
		{
			GetAnimation("attack").Stop();
		}
	}
	
	private void OnStartCommand(EEvents id, object data)
	{
		// A CGnollCommandJump skill plays the jump command clip, and any other super skill plays
		// the attack command clip.
		if(data is CGnollCommandJump)
		{
			GetAnimation("jumpCommand").Play();
		}
		else
		{
			GetAnimation("attackCommand").Play();
		}
	}
	
	private void OnEndCommand(EEvents id, object data)
	{
		// The end event is not checked for its type, so both command clips are stopped.
		GetAnimation("attackCommand").Stop();
		GetAnimation("jumpCommand").Stop();
	}
	
	//summon anim
	private void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}
}
