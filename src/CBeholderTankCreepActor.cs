/*
 * Enemy actor for the tank beholder creep that reports itself as a basic enemy.
 */
using UnityEngine;

public class CBeholderTankCreepActor : CEnemyActor
{
    public CBeholderTankCreepActor()
    {
    }

    public override bool IsBasicEnemy()
    {
        return true;
    }
}
