/*
 * Plays the "summon" animation when the wall starts and the "hit" animation on each ON_ANY_HIT
 * event from its actor.
 */
using UnityEngine;

public class CJezzWallAnimationEngine : CNetworkedAnimationEngine
{
    protected override void OnStart()
    {
        base.OnStart();
        GetAnimation("summon").Play();

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(OnHit));
    }

	private void OnHit(EEvents id, object data)
	{
		GetAnimation("hit").Play();
	}
}
