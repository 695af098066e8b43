/*
 * Special enemy whose possession gives its shuriken ranged attack a 0.6 cooldown and makes it
 * ready at once.
 */
using UnityEngine;

public class CGoblinAlchemistActor : CSpecialEnemyActor
{
    public CRangedAttack2 m_shurikenAttack;

    protected override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        if (m_shurikenAttack)
        {
            m_shurikenAttack.SetCooldown(0.6f);
            m_shurikenAttack.ForceReady();
        }
    }

    public override string GetActorName()
    {
        return "NinjaRat";
    }
}
