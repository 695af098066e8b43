/*
 * Makes the driver of the target's vehicle eject; actors without a CVehicle component are left
 * alone.
 */
using UnityEngine;

public class CExpelRidersCmd : CBaseCmd {

	public CExpelRidersCmd(CActor source) : base(source) {}
	
	public override void Execute(CActor actor) {
		CVehicle vehicle = actor.GetComponent<CVehicle>();
		if (vehicle!=null) {
			vehicle.GetDriver().Eject();
		}
	}
}
