/*
 * Drives a barrel enemy's animations. It starts in sleep, and the wake-up event replaces sleep
 * with wakeUp and idle. After that, movement events toggle walk and attack events play attack.
 */
using UnityEngine;

public class CMeleeBarrelAnimationEngine : CNetworkedAnimationEngine
{
	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.BARREL_WAKE_UP, OnWakeUp);
		
		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);

		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);

		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

		// Sleep keeps running until BARREL_WAKE_UP arrives.
		GetAnimation("sleep").Play();
	}
	
	void OnWakeUp(EEvents id, object data)
	{
		GetAnimation("sleep").Stop();
		GetAnimation("wakeUp").Play();
		GetAnimation("idle").Play();
	}
	
	void OnStartWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Play();
	}
	
	void OnStopWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Stop();
	}
	
	void OnStartAttack(EEvents id, object data)
	{
		GetAnimation("attack").Play();
	}

	void OnDeath(EEvents id, object data)
	{
	}
}
