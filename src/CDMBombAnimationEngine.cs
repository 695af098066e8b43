/*
 * Plays idle when the engine starts, after the base setup runs, and replays the hit clip each time
 * the event engine raises an any-hit event.
 */
using UnityEngine;

public class CDMBombAnimationEngine : CNetworkedAnimationEngine 
{
	protected override void OnStart() 
	{
		base.OnStart();
		EventEngine.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(HitTaken));
		GetAnimation("idle").Play();
	}

	private void HitTaken(EEvents id, object data)
	{
		GetAnimation("hit").Play();
	}
}
