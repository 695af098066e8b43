/*
 * Special enemy that, on the owning peer and while not possessed, turns every frame toward the
 * target stored on its blackboard, flattened onto the horizontal plane. Possession makes its
 * ranged attack ready with a 0.7 cooldown, and possession out resets its teleport skill.
 */
using UnityEngine;

public class CManaBreederActor : CSpecialEnemyActor 
{
    public CManaBreederActor()
    {
    }

    void Update()
    {
        if (!CNetwork.IsMine(gameObject))
        {
            return;
        }

        if (IsDMPossessed())
        {
            return;
        }

        Transform target = GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
        if (target)
        {
            Vector3 direction = target.position - transform.position;
            direction.y = 0.0f;
            TurnTo(direction.normalized);
        }
    }

    protected override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        GetComponent<CRangedAttack2>().ForceReady();
        GetComponent<CRangedAttack2>().SetCooldown(0.7f);
    }

    protected override void SpecificPossessOutChanges()
    {
        base.SpecificPossessOutChanges();

        GetComponent<CSkillTeleport>().Reset();
    }

    public override string GetActorName()
    {
        return "RabbitBreeder";
    }
}
