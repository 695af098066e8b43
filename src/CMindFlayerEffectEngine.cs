/*
 * Turns mind flayer boss events into effects and sounds. On top of the mini-boss base, Start
 * registers handlers for cooldown skills, numbered attacks, the confusion trail end, ray start,
 * footsteps and heavy hits. Numbered attacks arrive as an integer code, and cooldown skills arrive
 * as skill objects that are dispatched by runtime type. Every effect here is a networked play
 * whose handle is not kept, so nothing needs stopping later.
 */
using UnityEngine;

[CEffectSlot("OnJumpAttack")]
[CEffectSlot("OnHeavyHit")]
[CEffectSlot("OnStaffAttack")]
[CEffectSlot("OnBlurrghhhAttack")]
[CEffectSlot("OnRayRelease")]
[CEffectSlot("OnShieldRelease")]
[CEffectSlot("OnConfusionTrailSelf")]
[CEffectSlot("OnRangedRelease")]
[CEffectSlot("OnVortexRelease")]
[CEffectSlot("ConfusionTrailEnd")]
[CEffectSlot("OnConfusionTrailReleased")]
[CEffectSlot("Footsteps")]
[CEffectSlot("VortexRelease")]
[CEffectSlot("RayRelease")]
public class CMindFlayerEffectEngine : CEnemyMiniBossEffectEngine
{
    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, StartCooldownSkill);
        Actor.RegisterCallback(EEvents.START_MIND_FLAYER_ATTACK, StartAttack2);
        Actor.RegisterCallback(EEvents.MIND_FLAYER_CONFUSION_TRAIL_END, OnConfusionTrailEnd);
        Actor.RegisterCallback(EEvents.MIND_FLAYER_RAY_START, RayStart);
        Actor.RegisterCallback(EEvents.FOOTSTEP, Footsteps);
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, HeavyHit);
    }

    private void Footsteps(EEvents p_id, object p_data)
    {
        CFxManager.GetInstance().PlayLink(this, "Footsteps", EFxControl.Networked);
    }

    private void VortexDeploy(EEvents p_id, object p_data)
    {
        CFxManager.GetInstance().PlayLink(this, "VortexRelease", EFxControl.Networked);
    }

    private void RayStart(EEvents p_id, object p_data)
    {
        CFxManager.GetInstance().PlayLink(this, "RayRelease", EFxControl.Networked);
    }

    private void OnConfusionTrailEnd(EEvents p_id, object p_data)
    {
        CFxManager.GetInstance().PlayLink(this, "ConfusionTrailEnd", EFxControl.Networked);
    }

    private void HeavyHit(EEvents p_id, object p_data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnHeavyHit", EFxControl.Networked);
    }

    /// <summary>
    /// The base hit handling runs before the mind flayer hit sound.
    /// </summary>
    protected override void HitTaken(EEvents p_id, object p_data)
    {
        base.HitTaken(p_id, p_data);
        PlaySound("Sounds/Enemies/AK/MindFlayer/HitTaken");
    }

    protected void StartAttack2(EEvents p_id, object p_data)
    {
        // The data must be a boxed int: null throws NullReferenceException and any other type
        // throws InvalidCastException when unboxed.
        switch ((int)p_data)
        {
            // Codes 0 and 2 share the jump sound but use different effect slots; any code outside
            // 0 to 2 plays nothing.
            case 0:
                PlaySound("Sounds/Enemies/AK/MindFlayer/Jump");
                CFxManager.GetInstance().PlayLink(this, "OnJumpAttack", EFxControl.Networked);
                break;

            case 1:
                PlaySound("Sounds/Enemies/AK/MindFlayer/Staff");
                CFxManager.GetInstance().PlayLink(this, "OnStaffAttack", EFxControl.Networked);
                break;

            case 2:
                PlaySound("Sounds/Enemies/AK/MindFlayer/Jump");
                CFxManager.GetInstance().PlayLink(this, "OnBlurrghhhAttack", EFxControl.Networked);
                break;
        }
    }

    private void StartCooldownSkill(EEvents id, object data)
    {
        // The first matching skill type plays and returns; a skill of none of these types plays
        // nothing.
        if (data is CSkillMindFlayerRay)
        {
            CFxManager.GetInstance().PlayLink(this, "OnRayRelease", EFxControl.Networked);
            return;
        }
        if (data is CSkillMindFlayerShield)
        {
            CFxManager.GetInstance().PlayLink(this, "OnShieldRelease", EFxControl.Networked);
            return;
        }
        if (data is CSkillMindFlayerConfusionTrail)
        {
            // The confusion trail plays the ink sound and then two slots, OnConfusionTrailReleased
            // followed by OnConfusionTrailSelf.
            PlaySound("Sounds/Enemies/AK/MindFlayer/Ink");
            CFxManager.GetInstance().PlayLink(this, "OnConfusionTrailReleased", EFxControl.Networked);
            CFxManager.GetInstance().PlayLink(this, "OnConfusionTrailSelf", EFxControl.Networked);
            return;
        }
        if (data is CSkillMindFlayerRangedAttack)
        {
            CFxManager.GetInstance().PlayLink(this, "OnRangedRelease", EFxControl.Networked);
            return;
        }

        if (data is CSkillMindFlayerVortex)
        {
            CFxManager.GetInstance().PlayLink(this, "OnVortexRelease", EFxControl.Networked);
            return;
        }
    }
}
