/*
 * Removes the target's CStatusInvincible status, passing the source to the removal.
 */
using UnityEngine;

public class CRemoveInvunerableStatusCmd : CBaseCmd {
	public CRemoveInvunerableStatusCmd(CActor source) : base(source) {}
	
	public override void Execute(CActor actor)  {
		actor.RemoveStatus<CStatusInvincible>(Source);
	}
}
