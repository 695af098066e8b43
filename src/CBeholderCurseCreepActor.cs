/*
 * Marks the curse creep actor as a basic enemy through IsBasicEnemy.
 */
using UnityEngine;

public class CBeholderCurseCreepActor : CEnemyActor 
{
    public override bool IsBasicEnemy()
    {
        return true;
    }
}
