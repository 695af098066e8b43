/*
 * Basic melee enemy that resets any ranged attack in Awake and drops its melee cooldown to zero
 * when possessed.
 */
using UnityEngine;

public class CMeleeEnemyActor : CEnemyActor
{

    public void Awake()
    {
        base.Awake();
        CRangedAttack2 rat = GetComponent<CRangedAttack2>();
        if (rat)
        {
            rat.Reset();
        }
    }

    protected override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        CMeleeAttack a = GetComponent<CMeleeAttack>();
        if (a)
        {
            a.SetCooldown(0.0f);
        }
    }

    public override bool IsBasicEnemy()
    {
        return true;
    }
}
