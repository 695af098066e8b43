/*
 * Special, non-basic enemy actor reporting the actor name aYettin.
 */
using UnityEngine;

public class CYettinActor : CSpecialEnemyActor
{
    public override bool IsBasicEnemy()
    {
        return false;
    }
	
	public override string GetActorName()
	{
		return "aYettin";
	}
}
