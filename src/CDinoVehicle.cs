/*
 * Dino vehicle: a hero driver puts it in ENEMY_TARGETS and an enemy driver in ENEMIES, otherwise
 * NEUTRAL. AI boarding is limited to basic enemies that are not CGnollCommanderEnemyActor.
 */
using UnityEngine;

public class CDinoVehicle : CBaseVehicle
{
	protected override string GetFactionToDriver(CDriver driver)
	{
		if (driver.GetComponent<CHeroActor>())
		{
			return EFactions.ENEMY_TARGETS.ToString();
		}
		if (driver.GetComponent<CEnemyActor>())
		{
			return EFactions.ENEMIES.ToString();
		}
		return EFactions.NEUTRAL.ToString();
	}

	protected override bool ShouldTakeAiDriver(CActor actor)
	{
		CEnemyActor enemy = actor as CEnemyActor;
		if (enemy == null)
		{
			return false;
		}
		if (enemy is CGnollCommanderEnemyActor)
		{
			return false;
		}
		return enemy.IsBasicEnemy();
	}
}
