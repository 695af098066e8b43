/*
 * Removes the stun status from a living target and skips null or dead ones; the base is
 * non-permanent.
 */
using UnityEngine;

public class CRemoveStunCmd : CStatusCmd {
	
	public CRemoveStunCmd(CActor source) : base(source, false) {}
	
	public override void Execute(CActor actor) {
		if(actor != null && !actor.IsDead())
            actor.RemoveStatus<CStunnedStatus>(Source);
	}
}
