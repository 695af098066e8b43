/*
 * Runs the base setup, plays idle, then plays the hit animation on each ON_ANY_HIT event.
 */
using UnityEngine;

public class CWebAnimationEngine : CNetworkedAnimationEngine {

	protected override void OnStart()
	{
		base.OnStart();

		Actor.RegisterCallback (EEvents.ON_ANY_HIT, new DActorSystemEvent(HitTaken));

		GetAnimation ("idle").Play ();
	}

	void HitTaken(EEvents id, object data)
	{
		GetAnimation ("hit").Play ();
	}
}
