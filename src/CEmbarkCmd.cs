/*
 * Command that spawns a vehicle from the stored state and then, if the target passes the RIDE rule
 * and has a CDriver, makes that driver embark on it.
 */
using UnityEngine;

public class CEmbarkCmd : CBaseCmd
{
    public CVehicleState m_state;

    public CEmbarkCmd(CActor source, CVehicleState state)
        : base(source)
    {
	m_state = state;
    }

    public override void Execute(CActor actor)
    {
        // The spawn happens before the rule check and takes the source's CVehicle as its second
        // argument.
        CVehicle vehicle = CVehicle.SpawnVehicle(m_state,m_source.GetComponent<CVehicle>());
        if (!actor.CanAnd(ERules.RIDE))
        {
            return;
        }
        
        CDriver driver = actor.GetComponent<CDriver>();
        if (driver)
        {
            driver.Embark(vehicle);
        }
    }
}
