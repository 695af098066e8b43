/*
 * Stops every command sent to it, so no command affects this actor.
 */
using UnityEngine;

public class CFirewallActor : CActor
{
	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		return EExecuteReturn.STOP;		
	}
}
