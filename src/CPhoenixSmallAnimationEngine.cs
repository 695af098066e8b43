/*
 * Drives a small phoenix actor's animation clips from actor events. OnStart registers a handler
 * for each event, starts the idle loop, and adds the turnBack clip when the actor reports it was
 * reborn. Each handler only plays or stops named clips through GetAnimation, and the class keeps
 * no state of its own.
 */
using UnityEngine;

public class CPhoenixSmallAnimationEngine : CNetworkedAnimationEngine
{
	public int m_flyFromEggFrame = 11;

	protected override void OnStart() 
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING,				OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING,				OnStopWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE,				OnDeath);
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL,				OnStartCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_INTERRUPT_COOLDOWN_SKILL,				OnInterruptCooldownSkill);
		Actor.RegisterCallback(EEvents.PHOENIX_START_MORPH,			PhoenixMorph);
		Actor.RegisterCallback(EEvents.PHOENIX_START_FLIGHT,		StartFlight);
		Actor.RegisterCallback(EEvents.PHOENIX_STOP_FLIGHT,			StopFlight);
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT,				OnHeavyHit);

		GetAnimation("idle").Play();

		// The cast requires Actor to be a CPhoenixSmallActor; any other actor type throws
		// InvalidCastException here.
		if (((CPhoenixSmallActor)Actor).IsReborn())
		{
			GetAnimation("turnBack").Play();
		}
	}

	private void PhoenixMorph(EEvents id, object data)
	{
		GetAnimation("turnInto").Play();
	}

	/// <summary>
	/// Walk is stopped before the skill clip starts, so the two clips do not run together.
	/// </summary>
	private void OnStartCooldownSkill	(EEvents id, object data ){ 
		GetAnimation("walk").Stop();
		GetAnimation("cooldownSkill").Play();
	}

	private void OnInterruptCooldownSkill(EEvents id, object data)
	{
		GetAnimation("cooldownSkill").Stop();
	}
	private void OnStartWalkingCallback	(EEvents id, object data) 
	{
		GetAnimation("walk").Play();
	}
	
	private void OnStopWalkingCallback	(EEvents id, object data) 
	{		
		GetAnimation("walk").Stop();
	}
	private void ParaTudo() {
		GetAnimation("walk").Stop();		
		GetAnimation("idle").Stop();
	}
	/// <summary>
	/// Zero life only stops the walk and idle loops through ParaTudo; no death clip is played.
	/// </summary>
	private void OnDeath				(EEvents id, object data) 
	{
		ParaTudo();
	}

	private void StartFlight(EEvents id, object data){
		Collider[] cols = Physics.OverlapSphere(transform.position, 5);		
		foreach(Collider col in cols){
			CManaBaneEggActor eggActor = col.GetComponent<CManaBaneEggActor>();
			if(eggActor){				
				break;
			}
		}		
		GetAnimation("walk").Play();
	}

	private void StopFlight(EEvents id, object data){

	}

	private void OnHeavyHit(EEvents id, object data){
		GetAnimation("heavyHit").Play();
	}
}
