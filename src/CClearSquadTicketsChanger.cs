/*
 * Sets the squad spawner module's spawn tickets to 0 when this changer applies.
 */
using UnityEngine;

public class CClearSquadTicketsChanger : CDesignChanger
{
	override protected void Apply(GameObject caller)
	{
		CDMMain.GetDMModule<CDMSquadSpawner>().SetSpawnTickets(0);
	}
}
