/*
 * Maps mage hero events to effects and sounds, both through callbacks registered in Awake and
 * through overridden base handlers. Skill handlers dispatch on the runtime type of the event data.
 * Two long-running effects are tracked by handle. m_potionSkill holds the arcane-link or life-link
 * loop, which EndSuperSkill stops, and m_loopFx holds the Ray of Awesome loop, which is opened by
 * its begin event and stopped by its end event.
 */
using UnityEngine;

[CEffectSlot("OnPotionLifeLinkStart")]
[CEffectSlot("OnUnityPotionStart")]
[CEffectSlot("OnStartElectricOrbSkill")]
[CEffectSlot("OnPotionLifeLinkLoop")]
[CEffectSlot("OnPotionLifeLinkEnd")]
[CEffectSlot("OnStartElectricAttack")]
public class CMageEffectEngine : CHeroEffectEngine
{
    public const string FX_ELECTRIC_ORB_START = "OnStartElectricOrbSkill";

    /// <summary>
    /// Holds the loop of whichever link super skill is active; only one link loop is tracked at a
    /// time.
    /// </summary>
    private CFxOffset m_potionSkill;

    private CFxOffset m_loopFx;

    public override void Awake()
    {
        base.Awake();
        m_potionSkill = null;
        Actor.RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_RELEASE, RayOfAwesomeRelease);
        Actor.RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_BEGIN, RayOfAwesomeBegin);
        Actor.RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_END, RayOfAwesomeEnd);
    }

    protected override void DropIn(EEvents id, object data)
    {
        base.DropIn(id, data);
        // Plays the selection effect only when the data is a boxed true; null, false or a non-bool
        // value skips it.
        if (data != null && data is bool && (bool)data)
        {
            CFxManager.StaticPlay("Players/Mage/Selected", base.gameObject);
        }
    }

    protected override void Throw(EEvents p_id, object data)
    {
        CFxManager.StaticPlay("Players/Mage/Throw", base.gameObject);
    }

    protected override void Knockback(EEvents p_id, object data)
    {
        CFxManager.StaticPlay("Players/Mage/Knockdown", base.gameObject);
    }

    protected override void OnRoll(EEvents p_id, object data)
    {
        CFxManager.StaticPlay("Players/Mage/Evade", base.gameObject);
    }

    protected override void StartCooldownSkill(EEvents p_id, object data)
    {
        if (data == null)
        {
            return;
        }
        // Each matched skill type returns after its effect, so only the first matching check plays
        // anything.
        if (data is CSkillFireWall)
        {
            CFxManager.StaticPlay("Players/Mage/CSFireWallRelease", base.gameObject);
            return;
        }
        if (data is CSkillIceWall)
        {
            CFxManager.StaticPlay("Players/Mage/CSIceWallRelease", base.gameObject);
            return;
        }
        if (data is CSkillEletricOrb)
        {
            CFxManager.GetInstance().PlayLink(this, "OnStartElectricOrbSkill", EFxControl.Networked);
            return;
        }
    }

    protected override void StartSuperSkill(EEvents id, object data)
    {
        if (data == null)
        {
            return;
        }
        if (data is CSkillArcaneLink)
        {
            CFxManager.StaticPlay("Players/Mage/SSArcaneLinkRelease", base.gameObject);
            // The earlier link loop is ended before the new handle overwrites the field.
            StopAndClear(ref m_potionSkill);
            m_potionSkill = CFxManager.StaticPlay("Players/Mage/SSArcaneLinkLoop", base.gameObject, EFxControl.NetworkedWithControl);
            return;
        }
        if (data is CSkillHeal)
        {
            CFxManager.StaticPlay("Players/Mage/SSHealRelease", base.gameObject);
            return;
        }
        if (data is CSkillHealRevive)
        {
            CFxManager.StaticPlay("Players/Mage/SSHealReviveRelease", base.gameObject);
            return;
        }
        if (data is CSkillLifeLink)
        {
            CFxManager.GetInstance().PlayLink(this, "OnPotionLifeLinkStart", EFxControl.Networked);
            StopAndClear(ref m_potionSkill);
            m_potionSkill = CFxManager.GetInstance().PlayLink(this, "OnPotionLifeLinkLoop", EFxControl.NetworkedWithControl);
            return;
        }
    }

    protected override void EndSuperSkill(EEvents id, object data)
    {
        // The link loop is stopped at every super skill end, whatever skill the data names, before
        // the end effect is chosen.
        StopAndClear(ref m_potionSkill);
        if (data is CSkillArcaneLink)
        {
            CFxManager.StaticPlay("Players/Mage/SSArcaneLinkEnd", base.gameObject);
            return;
        }

        if (data is CSkillLifeLink)
        {
            // The life-link end effect's handle is kept in m_potionSkill, so the next StopAndClear
            // on that field acts on it.
            m_potionSkill = CFxManager.GetInstance().PlayLink(this, "OnPotionLifeLinkEnd", EFxControl.Networked);
            return;
        }
    }

    protected override void Dead(EEvents id, object data)
    {
        base.Dead(id, data);
        CFxManager.StaticPlay("Players/Mage/Death", base.gameObject);
    }

    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        CFxManager.StaticPlay("Players/Mage/HitTaken", base.gameObject);
    }

    protected override void StartAttack(EEvents p_id, object data)
    {
        // Fire and ice mages use fixed prefab paths; any other actor falls through to the electric
        // attack slot.
        if (Actor is CFireMageActor)
        {
            CFxManager.StaticPlay("Players/Mage/MFAttackRelease", base.gameObject);
            return;
        }

        if (Actor is CIceMageActor)
        {
            CFxManager.StaticPlay("Players/Mage/MIAttackRelease", base.gameObject);
            return;
        }

        CFxManager.GetInstance().PlayLink(this, "OnStartElectricAttack", EFxControl.Networked);
    }

    private void RayOfAwesomeRelease(EEvents p_id, object data)
    {
        CFxManager.StaticPlay("Players/Mage/TSRayOfAwesomeRelease", base.gameObject);
    }

    private void RayOfAwesomeBegin(EEvents p_id, object data)
    {
        // The handle is kept so RayOfAwesomeEnd can stop the loop.
        m_loopFx = CFxManager.GetInstance().Play("Players/Mage/TSRayOfAwesomeLoop", base.gameObject, EFxControl.NetworkedWithControl);
    }

    private void RayOfAwesomeEnd(EEvents p_id, object data)
    {
        // The null check makes a repeated or unmatched end event do nothing.
        if (m_loopFx != null)
        {
            m_loopFx.Stop();
            m_loopFx = null;
        }
    }

    protected override void StatusEntered(EEvents id, object data)
    {
        if (data is CStatusTired)
        {
            CFxManager.StaticPlay("Players/Mage/Tired", base.gameObject);
        }
        base.StatusEntered(id, data);
    }
}
