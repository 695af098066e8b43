/*
 * Maps a goblin alchemist actor's events to animation clips. On each attack, PotionAttack compares
 * the event data with the brain's special attack to choose between the potion clip and the plain
 * attack clip. Callbacks are registered once in OnStart, then idle starts.
 */
using UnityEngine;

public class CGoblinAlchemistAnimationEngine : CNetworkedAnimationEngine 
{
	private bool m_walking;
	
	protected override void OnStart( ) 
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
		// Light and heavy hits each have their own clip.
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(StartLightHitAnimation));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(StartHeavyHitAnimation));
		Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
		Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
		
		GetAnimation("idle").Play();
	}
	
	private void StartLightHitAnimation(EEvents id, object data)
	{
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
	
	
	/// <summary>
	/// Returns true when the data equals the CGoblinAlchemistBrain's m_specialAttack, and also when
	/// the object has no such brain. Without a brain, every attack therefore plays the potion clip.
	/// </summary>
	public bool PotionAttack(object data)
	{
		CGoblinAlchemistBrain brain = GetComponent<CGoblinAlchemistBrain>();
		
		if(brain != null)
		{
			return brain.m_specialAttack.Equals(data);
		}
		else
		{
			return true;
		}
	}

	private void OnStartAttack(EEvents id, object data)
	{
		if(PotionAttack(data))
		{
			GetAnimation("potionAttack").Play();
		}
		else
		{
			GetAnimation("attack").Play();
		}
	}
	
	private void OnStopAttack(EEvents id, object data)
	{
		// Both clips are stopped because the end event does not say which attack ran.
		GetAnimation("attack").Stop();
		GetAnimation("potionAttack").Stop();
	}

	private void OnDeath(EEvents id, object data)
	{		
	}
	
	private void StartHeavyHitAnimation(EEvents id, object data)
	{
		GetAnimation("heavyHit").Play();
	}
	
	private void BackstabHit(EEvents id, object data)
	{	
		GetAnimation("backstabHit").Play();
	}
	
	private void Summon(EEvents id, object data)
	{
		GetAnimation("summon").Play();
	}
}
