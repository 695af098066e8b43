/*
 * Grabbable egg that also accepts composite and damage commands. Its timed instantiation is paused
 * while it is held.
 */
using UnityEngine;

public class CManaBaneEggActor : CGrabbableActor
{
	protected override void Awake()
	{
		base.Awake();
		RegisterCallback(EEvents.GET_GRABBED, Grab);
		RegisterCallback(EEvents.GET_THROWN, Throw);
	}

	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		if(command is ICompositeCmd)
			return EExecuteReturn.CONTINUE;
		if(command is CDamageCmd)
			return EExecuteReturn.CONTINUE;
		return base.FilterExecute(command);
	}

	void Grab(EEvents id, object data)
	{
		Actor.GetRequiredComponent<CTimedInstantiate>().enabled = false;
	}

	/// <summary>
	/// Only a throw turns the timer back on, because GET_THROWN is raised only by TrueThrown.
	/// </summary>
	void Throw(EEvents id, object data)
	{
		Actor.GetRequiredComponent<CTimedInstantiate>().enabled = true;	
	}

}
