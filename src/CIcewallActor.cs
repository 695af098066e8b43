/*
 * Stops every incoming command, so none of them affects the wall.
 */
using UnityEngine;

public class CIcewallActor : CActor
{
	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		return EExecuteReturn.STOP;		
	}
}
