/*
 * Removes the target's time-warp status, passing the source along.
 */
using UnityEngine;

public class CRemoveTimeWarpCmd : CBaseCmd {
	public CRemoveTimeWarpCmd(CActor source) : base(source) {}
	
	public override void Execute(CActor actor) {
		actor.RemoveStatus<CStatusTimeWarp>(Source);
	}
}
