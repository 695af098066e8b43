/*
 * Special enemy that reports itself as not basic and has a fixed display name.
 */
using UnityEngine;

public class CIceFrogActor : CSpecialEnemyActor
{
    public CIceFrogActor() { }

    public override bool IsBasicEnemy()
    {
        return false;
    }

    public override string GetActorName()
    {
        return "aIceFrog";
    }
}
