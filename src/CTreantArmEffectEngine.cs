/*
 * Effects and sounds for a summoned arm: a networked summon effect at start, hit and death sounds,
 * and an attack effect at each cooldown skill start.
 */
using System;
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantArmEffectEngine")]
[CEffectSlot("OnSummon")]
[CEffectSlot("OnAttack")]
[CEffectSlot("OnBerserkAttack")]
public class CTreantArmEffectEngine : CEnemyBasicEffectEngine
{
    public override void Start()
    {
        base.Start();

        CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);

        Actor.RegisterCallback(EEvents.ON_ANY_HIT, delegate(EEvents id, System.Object data)
        {
            PlaySound(0, "Sounds/Enemies/CK/Treant/RootHitTaken");
        });

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate(EEvents id, System.Object data)
        {
            PlaySound(0, "Sounds/Enemies/CK/Treant/RootDeath");
        });

        // The attack effect slot follows the berserk flag of the CAxeArmAttackTool on the same
        // object at the moment the skill starts, so that tool must be present; the sound is the
        // same in both branches.
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, delegate(EEvents id, System.Object data)
        {
            if (GetComponent<CAxeArmAttackTool>().IsBerserk())
            {
                CFxManager.GetInstance().PlayLink(this, "OnBerserkAttack", EFxControl.Networked);
                PlaySound(0, "Sounds/Enemies/CK/Treant/RootAttack");
            }
            else
            {
                CFxManager.GetInstance().PlayLink(this, "OnAttack", EFxControl.Networked);
                PlaySound(0, "Sounds/Enemies/CK/Treant/RootAttack");
            }
        });

    }
}
