/*
 * Basic-enemy actor that resets any ranged attack after the base setup and clears its berserker
 * attack cooldown when possessed.
 */
using UnityEngine;

public class CBerserkerActor : CEnemyActor
{
    public void Awake()
    {
        base.Awake();

        var ranged = GetComponent<CRangedAttack2>();
        if(ranged)
        {
            ranged.Reset();
        }
    }

    protected override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        GetComponent<CBerserkerAttack>().SetCooldown(0.0f);
    }

    public override bool IsBasicEnemy() { return true; }
}
