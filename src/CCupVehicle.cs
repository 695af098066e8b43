/*
 * Cup vehicle: a hero driver gives the cup-with-player faction, an enemy driver the cup-with-enemy
 * faction, anyone else NEUTRAL; only melee enemies board on their own.
 */
using UnityEngine;

public class CCupVehicle : CBaseVehicle
{
	protected override string GetFactionToDriver(CDriver driver)
	{
		if (driver.GetComponent<CHeroActor>())
		{
			return EFactions.CUP_WITH_PLAYER.ToString();
		}
		if (driver.GetComponent<CEnemyActor>())
		{
			return EFactions.CUP_WITH_ENEMY.ToString();
		}
		return EFactions.NEUTRAL.ToString();
	}

	protected override bool ShouldTakeAiDriver(CActor actor)
	{
		return actor is CMeleeEnemyActor;
	}
}
