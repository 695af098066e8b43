/*
 * Enemy actor that only reports itself as a basic enemy.
 */
using UnityEngine;

public class CSkeletonArcherActor : CEnemyActor
{
    public override bool IsBasicEnemy()
    {
        return true;
    }
} 
