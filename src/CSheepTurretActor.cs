/*
 * A sheep turret that accepts reload commands and lets one interactor at a time board its vehicle.
 * Reload forwards to the turret's ranged attack and returns false when there is none.
 */
using UnityEngine;

public class CSheepTurretActor : CInteractiveActor 
{
	public override EExecuteReturn FilterExecute( CBaseCmd command )
	{
        if(command as CReloadSheepTurretCmd != null)
            return EExecuteReturn.CONTINUE;
        return base.FilterExecute(command);
	}

	public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
        CVehicle vehicle = GetComponent<CVehicle>();
        if(vehicle.IsFull() || vehicle.IsPromised())
            return;
        // The vehicle is marked promised before the embark command runs, so a second interactor
        // cannot claim the same place in the meantime.
        vehicle.MarkAsPromised();
        cmd.Source.ExternalExecute(new CEmbarkCmd(this, GetComponent<CVehicle>().GetState()));		
    }

    protected override bool CanInteract(CActor ha)
    {
        // Only fullness is checked here; the promised state is handled in
        // OnInteractCommandReceived.
        return !GetComponent<CVehicle>().IsFull();
    }

    public bool Reload()
    {
        CSheepTurretRangedAttack rangedAttack = GetComponent<CSheepTurretRangedAttack>();
        if(rangedAttack)
        {
            return rangedAttack.Reload();
        }
        return false;
    }
}
