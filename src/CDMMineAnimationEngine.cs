/*
 * Plays the drop clip when the engine starts and the arming clip when the event engine reports
 * that a trap was activated.
 */
using UnityEngine;

public class CDMMineAnimationEngine : CNetworkedAnimationEngine 
{
	protected override void OnStart( ) 
	{
		base.OnStart();
		EventEngine.RegisterCallback(EEvents.TRAP_ACTIVATED, new DActorSystemEvent(Activate));
		GetAnimation("drop").Play();
	}

	private void Activate(EEvents id, object data)
	{
		GetAnimation("arming").Play();
	}
}
