/*
 * Basic enemy actor reporting the actor name aYetiMelee.
 */
using UnityEngine;

public class CYetiActor : CEnemyActor 
{
	public override bool IsBasicEnemy()
	{
		return true;
	}
	
	public override string GetActorName()
	{
		return "aYetiMelee";
	}
}
