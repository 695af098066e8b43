/*
 * When triggered, sets the squad spawner's spawn tickets to zero.
 */
using UnityEngine;

public class CClearSquadTickets : CTimeLineEvent
{
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        CDMMain.GetDMModule<CDMSquadSpawner>().SetSpawnTickets(0);
    }
}
