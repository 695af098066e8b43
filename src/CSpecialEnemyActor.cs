/*
 * Base for non-basic enemies whose light hit reaction does nothing.
 */
using UnityEngine;

public class CSpecialEnemyActor : CEnemyActor 
{
	protected override void TakeLightHit() {}
	
	public override bool IsBasicEnemy()
	{
		return false;
	}
}
