/*
 * Enemy actor whose only change is reporting itself as basic.
 */
using UnityEngine;

public class CSpectreActor : CEnemyActor
{
    public override bool IsBasicEnemy()
    {
        return true;
    }
}
