/*
 * Drives the dino's animations from actor events. OnStart registers one handler per event pair and
 * starts the waiting loop. Most handlers just play or stop a named clip. Riding state is tracked
 * so that hit reactions are skipped while a passenger drives the dino.
 */
using UnityEngine;

public class CDinoAnimationEngine : CNetworkedAnimationEngine 
{
	/// <summary>
	/// Set by RideIn and cleared by RideOut; OnHit reads it to suppress the hit clip while the dino
	/// is driven.
	/// </summary>
	private bool m_beingDriven;
	protected override void OnStart()
	{
		base.OnStart();
		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);
		
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, StartAttacking);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, StopAttacking);
		
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, StartCooldown);
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, EndCooldown);
		
		Actor.RegisterCallback(EEvents.ON_PASSENGER_IN, RideIn);
		Actor.RegisterCallback(EEvents.ON_PASSENGER_OUT, RideOut);
		
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHit);

		// The waiting clip plays until a passenger enters, when RideIn swaps it for idle.
		GetAnimation("waiting").Play();
	}
	
	private void OnStartWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Play();
	}
	private void OnStopWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Stop();
	}
	
	private void StartAttacking(EEvents id, object data)
	{
		// The event data is the attacking tool, so a CRangedAttack2 picks the ranged clip and any
		// other sender, such as the melee skill, picks attack.
		if (data is CRangedAttack2) 
		{
			GetAnimation("ranged").Play();
		} else {
			GetAnimation("attack").Play();
		}
	}
	
	/// <summary>
	/// Both clips are stopped because the end event does not say which attack finished.
	/// </summary>
	private void StopAttacking(EEvents id, object data)
	{
		GetAnimation("ranged").Stop();
		GetAnimation("attack").Stop();
	}
	
	private void StartCooldown(EEvents id, object data)
	{
		GetAnimation("charge").Play();
	}
	
	private void EndCooldown(EEvents id, object data)
	{
		GetAnimation("charge").Stop();
	}
	
	/// <summary>
	/// RideIn and RideOut are mirror images: each flips m_beingDriven and swaps waiting and idle,
	/// so they must stay paired.
	/// </summary>
	private void RideIn(EEvents id, object data)
	{
		m_beingDriven = true;
		GetAnimation("waiting").Stop();
		GetAnimation("idle").Play();
	}
	
	private void RideOut(EEvents id, object data)
	{
		m_beingDriven = false;
		GetAnimation("waiting").Play();
		GetAnimation("idle").Stop();
	}

	private void OnDeath(EEvents id, object data)
	{
		GetAnimation("waitingDeath").Play();
	}
    /// <summary>
    /// Only plays waitingHit when no passenger is driving.
    /// </summary>
    private void OnHit(EEvents id, object data)
    {
        if (!m_beingDriven)
        {
            GetAnimation("waitingHit").Play();
        }
    }
}
