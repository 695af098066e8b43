/*
 * Maps the saw's SAW_UP and SAW_DOWN events to the matching transition animation followed by its
 * idle loop.
 */
using UnityEngine;

public class CSawAnimationEngine: CNetworkedAnimationEngine
{
    protected override void OnStart()
    {
        base.OnStart();

        //Register to required wall events
        Actor.RegisterCallback(EEvents.SAW_UP, new DActorSystemEvent(OnSawUp));
        Actor.RegisterCallback(EEvents.SAW_DOWN, new DActorSystemEvent(OnSawDown));

		// The saw starts in the raised pose and stays there until the first SAW_DOWN, such as the
		// one StartSpinning raises.
		GetAnimation("sawUp").Play();
		GetAnimation("idleUp").Play();
    }

	private void OnSawDown(EEvents id, object data)
	{
		GetAnimation("sawDown").Play();
		GetAnimation("idle").Play();
	}

	private void OnSawUp(EEvents id, object data)
	{
		GetAnimation("sawUp").Play();
		GetAnimation("idleUp").Play();
	}
}
