/*
 * Basic enemy actor reporting the actor name aValkyrie.
 */
using UnityEngine;

public class CValkyrieActor : CEnemyActor
{
    public override bool IsBasicEnemy()
    {
        return true;
    }
	
	public override string GetActorName()
	{
		return "aValkyrie";
	}
}
