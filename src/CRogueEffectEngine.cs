/*
 * Drives the rogue hero's visual and sound cues from actor events and from overridden base hooks.
 * Awake wires the events. The bow's charge effects are kept as handles so a release or
 * end-of-attack event can stop them: m_attackFX comes from StartAttack and m_attackReadyFX from
 * max power. Most other cues fire once. Melee and backstab swap a dedicated backstab weapon in for
 * the normal weapons. A backstab also poses that weapon by target type and schedules a hit cue
 * after a per-enemy frame delay. Skill hooks pick cues by the runtime type of the skill passed as
 * data.
 */
using UnityEngine;

[CEffectSlot("OnMeleeAttackHit")]
[CEffectSlot("OnShadowRunCast")]
[CEffectSlot("OnShadowRunTeleportIn")]
[CEffectSlot("OnShadowRunTeleportOut")]
[CEffectSlot("OnShadowRunBackstab")]
[CEffectSlot("OnSkillCantripRelease")]
[CEffectSlot("OnBowStartAttack")]
[CEffectSlot("OnBowReleaseAttack")]
[CEffectSlot("OnBowMaximumReleaseAttack")]
[CEffectSlot("OnBowMaxPower")]
[CEffectSlot("OnPotionHolyBombStart")]
[CEffectSlot("OnPotionHealCrateStart")]

/// Able to strike from the shadows... also to use a bow.
public class CRogueEffectEngine : CHeroEffectEngine
{
    /// <summary>
    /// Shown only while a melee or backstab runs. Awake hides it, and MeleeStart and MeleeStop
    /// toggle it, each checking first that it is assigned.
    /// </summary>
    public GameObject m_backstabWeapon;
    /// <summary>
    /// Handle of the bow draw effect started in StartAttack, kept so the release and end-of-attack
    /// callbacks can stop it.
    /// </summary>
    private CFxOffset m_attackFX;
    /// <summary>
    /// Handle of the max-power effect, set only when a bow actor reaches full charge with a charged
    /// ranged attack.
    /// </summary>
    private CFxOffset m_attackReadyFX;

    /// <summary>
    /// Frame indices into the backstab at which the hit cue plays, one per enemy kind.
    /// BackstabStart divides each by 24.0 to get the delay it passes to CallAsync.
    /// </summary>
    public int m_meleeBackstabFrame = 9;
    public int m_rangedBackstabFrame = 9;
    public int m_impBackstabFrame = 10;

    public override void Awake()
    {
        base.Awake();

        Actor.RegisterCallback(EEvents.START_ROGUE_BACKSTAB, new DActorSystemEvent(BackstabStart));
        Actor.RegisterCallback(EEvents.START_ROGUE_MELEE_ATTACK, new DActorSystemEvent(MeleeStart));
        Actor.RegisterCallback(EEvents.STOP_ROGUE_MELEE_ATTACK, new DActorSystemEvent(MeleeStop));
        Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL, new DActorSystemEvent(DeployCooldownSkill));


        //Shadow Run
        Actor.RegisterCallback(EEvents.SHADOWRUN_CAST,
            delegate(EEvents id, object data)
            {
                PlayLink("OnShadowRunCast");
            }
        );
        Actor.RegisterCallback(EEvents.SHADOWRUN_TELEPORT_IN,
            delegate(EEvents id, object data)
            {
                PlayLink("OnShadowRunTeleportIn");
            }
        );
        Actor.RegisterCallback(EEvents.SHADOWRUN_TELEPORT_OUT,
            delegate(EEvents id, object data)
            {
                PlayLink("OnShadowRunTeleportOut");
            }
        );
        Actor.RegisterCallback(EEvents.SHADOWRUN_BACKSTAB,
            delegate(EEvents id, object data)
            {
                PlayLink("OnShadowRunBackstab");
            }
        );

        //Melee
        Actor.RegisterCallback(EEvents.INTERACTION_HIT, delegate(EEvents id, object data)
        {
            PlayLink("OnMeleeAttackHit");
        });

        //Ranged
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, delegate(EEvents id, object data)
        {
            // Both the actor type and the attack type must match, so events from other rogue
            // weapons or attack kinds leave the bow effects running.
            if (Actor is CRogueBowActor && data is CChargedRangedAttack)
            {
                // Clearing both handles ends the draw and max-power effects even when the attack
                // ends without a release event.
                StopAndClear(ref m_attackFX);
                StopAndClear(ref m_attackReadyFX);
            }
        });

        Actor.RegisterCallback(EEvents.ON_ROGUE_BOW_RELEASE, delegate(EEvents id, object data)
        {
            if (Actor is CRogueBowActor && data is CChargedRangedAttack)
            {
                // The charging effects are stopped before the release cue plays, so they don't
                // overlap it.
                StopAndClear(ref m_attackFX);
                StopAndClear(ref m_attackReadyFX);
                PlayLink("OnBowReleaseAttack");
            }
        });

        Actor.RegisterCallback(EEvents.ON_ROGUE_BOW_RELEASE_MAXIMUM, delegate(EEvents id, object data)
        {
            if (Actor is CRogueBowActor && data is CChargedRangedAttack)
            {
                StopAndClear(ref m_attackFX);
                StopAndClear(ref m_attackReadyFX);
                PlayLink("OnBowMaximumReleaseAttack");
            }
        });

        Actor.RegisterCallback(EEvents.ON_ROGUE_BOW_MAX_POWER,  delegate(EEvents id, object data)
        {
            if (Actor is CRogueBowActor && data is CChargedRangedAttack)
            {
                // Stored rather than fired once, so the release, maximum-release or end-of-attack
                // callbacks can stop it later.
                m_attackReadyFX = CFxManager.GetInstance().PlayLink(this, "OnBowMaxPower", EFxControl.NetworkedWithControl);
            }
        });

        // Hides the backstab weapon from the start, so it only appears between MeleeStart and
        // MeleeStop.
        if (m_backstabWeapon)
        {
            m_backstabWeapon.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Shows the backstab weapon and hides the regular ones. MeleeStop undoes both, so the two
    /// calls must come in pairs or the hero keeps the wrong weapon.
    /// </summary>
    protected void MeleeStart(EEvents id, object data)
    {
        if (m_backstabWeapon)
        {
            m_backstabWeapon.SetActiveRecursively(true);
        }
        DeactivateWeapons();
    }
    protected void MeleeStop(EEvents id, object data)
    {
        if (m_backstabWeapon)
        {
            m_backstabWeapon.SetActiveRecursively(false);
        }
        ActivateWeapons();
    }


        /// <summary>
        /// data is the target enemy. The weapon swap, the pose and the start cue run even when data
        /// is null; only the delayed hit cue is skipped then.
        /// </summary>
        protected void BackstabStart(EEvents id, object data)
    {
        MeleeStart(id, data);
        // Both Prepare methods write m_backstabWeapon's transform directly, and the pose depends
        // on ShouldReverseBackstab.
        if(ShouldReverseBackstab(data))
        {
            PrepareReverseBackstab();
        }
        else
        {
            PrepareNormalBackstab();
        }
        CFxManager.StaticPlay("Players/Rogue/BackstabStart", gameObject);

        if (data == null)
        {
            return;
        }

        float frameOfBackstab;

        if (data is CMeleeEnemyActor)
        {
            // Float division matters here: 9 / 24.0f gives 0.375, whereas integer 9 / 24 would be
            // 0.
            frameOfBackstab = m_meleeBackstabFrame / 24.0f;
        }
        else if (data is CRangedEnemyActor)
        {
            frameOfBackstab = m_rangedBackstabFrame / 24.0f;
        }
        else if (data is CTankEnemyActor)
        {
            // Tank enemies and any other non-null target share the imp value. With the default of
            // 10 the delay is 10 / 24.0, about 0.417.
            frameOfBackstab = m_impBackstabFrame / 24.0f;

        } else
        {
            frameOfBackstab = m_impBackstabFrame / 24.0f;
        }

        // For example, a ranged enemy with the default of 9 waits 0.375 before PlayBackstabHit
        // runs.
        CallAsync(frameOfBackstab, PlayBackstabHit);
    }

    /// <summary>
    /// Fixed local pose relative to the weapon's parent, used for targets that
    /// ShouldReverseBackstab accepts.
    /// </summary>
    private void PrepareReverseBackstab()
    {
        //Full Back Stab
        m_backstabWeapon.transform.localPosition = new Vector3(0.44f, 0.06f, -0.01f);
        m_backstabWeapon.transform.localEulerAngles = new Vector3(26.91f, -438.27f, 282.43f);
    }
    /// <summary>
    /// Fixed local pose used for every other target, including a null one.
    /// </summary>
    private void PrepareNormalBackstab()
    {
        //Full Back Stab
        m_backstabWeapon.transform.localPosition = new Vector3(0.38f, 0.1f, -0.02f);
        m_backstabWeapon.transform.localEulerAngles = new Vector3(-28f, 95f, 260f);
    }

    private void PlayBackstabHit()
    {
        CFxManager.StaticPlay("Players/Rogue/BackstabHit", gameObject);
    }

    protected override void DropIn(EEvents id, object data)
    {
        base.DropIn(id, data);

        // The selection cue plays only when data is a boxed true. False, null or non-bool data get
        // only base.DropIn.
        if (data != null && data is bool && (bool)data )
        {
            CFxManager.StaticPlay("Players/Rogue/Selected", gameObject);
        }
    }

    protected override void Throw(EEvents p_id, object data)
    {
        CFxManager.StaticPlay("Players/Rogue/Throw", gameObject);
    }

    protected override void Knockback(EEvents p_id, object data)
    {
        CFxManager.StaticPlay("Players/Rogue/Knockdown", gameObject);
    }

    protected override void OnRoll(EEvents p_id, object data)
    {
        CFxManager.StaticPlay("Players/Rogue/Evade", gameObject);
    }

    protected override void StartCooldownSkill(EEvents p_id, object data)
    {
        // A null skill, or one that is neither a power throw nor an explosive arrow, plays
        // nothing.
        if (data == null)
        {
            return;
        }

        if (data is CSkillPowerThrow)
        {
            CFxManager.StaticPlay("Players/Rogue/CSPowerThrowRelease", gameObject);
        }
        else if (data is CSkillExplosiveArrow)
        {
            // Weapons stay hidden during the explosive shot, and EndCooldownSkill shows them again
            // for the same skill type.
            DeactivateWeapons();
            CFxManager.StaticPlay("Players/Rogue/CSExplosiveShotRelease", gameObject);
        }
    }

    protected void DeployCooldownSkill(EEvents p_id, object data)
    {
        if (data == null)
        {
            return;
        }

        // The cantrip cue plays when the skill is deployed, not when it starts.
        if (data is CSkillCantrip)
        {
            CFxManager.GetInstance().PlayLink(this, "OnSkillCantripRelease", EFxControl.Networked);
        }
    }

    protected override void EndCooldownSkill(EEvents id, object data)
    {
        base.EndCooldownSkill(id, data);

        // Pairs with the DeactivateWeapons call in StartCooldownSkill.
        if (data is CSkillExplosiveArrow)
        {
            ActivateWeapons();
        }
    }

    protected override void StartSuperSkill(EEvents id, object data)
    {
        if (data == null)
        {
            return;
        }

        // Each super skill type maps to one cue. Holy bomb and heal crate use networked link
        // slots, and the others use fixed static effects. Null or other skills play nothing.
        if (data is CSkillBlinkDecoy)
        {
            CFxManager.StaticPlay("Players/Rogue/SSBlinkDecoyStart", gameObject);
        }
        else if (data is CSkillSuperBomb)
        {
            CFxManager.StaticPlay("Players/Rogue/SSBombRelease", gameObject);
        }else if (data is CSkillHolyBomb)
        {
            CFxManager.GetInstance().PlayLink(this, "OnPotionHolyBombStart", EFxControl.Networked);
        }else if (data is CSkillHealCrate)
        {
            CFxManager.GetInstance().PlayLink(this, "OnPotionHealCrateStart", EFxControl.Networked);
        }
    }

    protected override void EndSuperSkill(EEvents id, object data)
    {
        base.EndSuperSkill(id, data);

        // Only the blink decoy has an end cue, while base.EndSuperSkill runs for every skill.
        if (data is CSkillBlinkDecoy)
        {
            CFxManager.StaticPlay("Players/Rogue/SSBlinkDecoyEnd", gameObject);
        }
    }

    protected override void Dead(EEvents id, object data)
    {
        base.Dead(id, data);
        CFxManager.StaticPlay("Players/Rogue/Death", gameObject);
    }

    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);

        // The hit cue plays only for a CDamageCmd payload. Other payloads still reach
        // base.HitTaken.
        CDamageCmd cmd = data as CDamageCmd;
        if (cmd != null)
        {
            CFxManager.StaticPlay("Players/Rogue/HitTaken", gameObject);
        }
    }

    protected override void StartAttack(EEvents p_id, object data)
    {
        // The weapon variant is picked by actor type in order. A bow actor gets an effect only for
        // a charged ranged attack, and its handle goes into m_attackFX.
        if (Actor is CRogueDaggersActor)
        {
            CFxManager.StaticPlay("Players/Rogue/DGAttack",gameObject);
        }
        else if (Actor is CRogueMatchlockActor)
        {
            CFxManager.StaticPlay("Players/Rogue/MAAttack", gameObject);
        }
        else if (Actor is CRogueBowActor && data is CChargedRangedAttack)
        {
            m_attackFX = CFxManager.GetInstance().PlayLink(this, "OnBowStartAttack", EFxControl.NetworkedWithControl);
        }
    }

    protected override void StatusEntered(EEvents id, object data)
    {
        // The tired cue plays before base.StatusEntered handles the status.
        if (data is CStatusTired)
        {
            CFxManager.StaticPlay("Players/Rogue/Tired", gameObject);
        }
        base.StatusEntered(id, data);
    }

    /// <summary>
    /// Picks the backstab pose: true for ranged enemies and berserkers, false for null and every
    /// other type.
    /// </summary>
    public bool ShouldReverseBackstab(object enemy)
    {
        if (enemy == null) return false;
        
        if (enemy is CRangedEnemyActor) return true;
        if (enemy is CBerserkerActor) return true;
        
        return false;
    }
}
