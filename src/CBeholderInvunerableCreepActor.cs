/*
 * Marks the invulnerable creep actor as a basic enemy through IsBasicEnemy.
 */
using UnityEngine;

public class CBeholderInvunerableCreepActor : CEnemyActor 
{
    public override bool IsBasicEnemy()
    {
        return true;
    }
}
