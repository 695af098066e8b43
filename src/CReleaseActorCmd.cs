/*
 * Releases a force-locked target; actors that are not force-locked are left alone.
 */
using UnityEngine;

public class CReleaseActorCmd : CBaseCmd {
	
	public CReleaseActorCmd(CActor source) : base(source) {}
	
	public override void Execute(CActor actor) {
		if(actor.isForceLocked()){
			actor.ForceRelease();
		}
	}
}
