/*
 * Basic enemy with no behaviour beyond the shared enemy base.
 */
using UnityEngine;

public class CGrumbtAtrozActor : CEnemyActor
{
    public override bool IsBasicEnemy()
    {
        return true;
    }
}
