/*
 * Accepts only damage and push commands; every other command is stopped.
 */
using UnityEngine;

public class CIceCubeActor : CActor
{
	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		if(command is CDamageCmd || command is CPushCmd)
			return EExecuteReturn.CONTINUE;		
		return EExecuteReturn.STOP;
	}
}
