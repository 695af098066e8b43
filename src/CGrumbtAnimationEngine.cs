/*
 * Plays walk while the actor moves and restarts idle when it stops.
 */
using UnityEngine;

public class CGrumbtAnimationEngine : CNetworkedAnimationEngine 
{
	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		
		PlayIdle();
	}
	
	private void PlayIdle()
	{
		// Idle is stopped before it plays, so each call, including the one made when walking ends,
		// starts the clip afresh.
		StopIdle();
		GetAnimation("idle").Play();
	}
	
	private void StopIdle()
	{
		GetAnimation("idle").Stop();
	}
	
	private void OnStartWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Play();
	}
	
	private void OnStopWalkingCallback(EEvents id, object data)
	{
		GetAnimation("walk").Stop();
		PlayIdle();
	}
}
