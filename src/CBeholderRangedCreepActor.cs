/*
 * Marks the ranged creep actor as a basic enemy through IsBasicEnemy.
 */
using UnityEngine;

public class CBeholderRangedCreepActor : CEnemyActor 
{
    public override bool IsBasicEnemy()
    {
        return true;
    }
}
