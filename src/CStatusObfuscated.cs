/*
 * Has no effect of its own: enter and exit do nothing, and priority is fixed at 1.
 */
using UnityEngine;

public class CStatusObfuscated : CBaseStatus
{
    public CStatusObfuscated(CActor p_actor) : base(p_actor, true, true) {}

	public override float GetPriority()
	{
		return 1;
	}

	public override void OnEnterFocus()
	{
		
	}
	
	public override void OnExitFocus()
	{
	
	}
}
