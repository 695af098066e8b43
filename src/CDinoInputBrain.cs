/*
 * Drives a dino actor from player input. After base movement it fires a ranged skill on the
 * trigger or cooldown button, a bite on attack and a dash on roll. Each of these is gated by the
 * tool's CanUse and the actor's CAST rule, and the interact press disembarks the driver of a full
 * vehicle. Awake adds a WALK rule that says no while attack or a skill button is held. Because
 * base Update consults that rule, the dino stands still while biting or casting.
 */
using System;
using UnityEngine;
using ActorMouseHelper;

public class CDinoInputBrain : CBaseInputBrain, IHasGameplayJoystick
{
    
    public CBaseBrainTool m_biteTool;

    public CBaseBrainTool m_rangedSkillTool;

    public CBaseBrainTool m_dashSkillTool;

    private IRulesSemaphore m_mouseAttackTurnSemaphore;

    void Awake()
    {
        Actor.AddRule(ERules.WALK, new CanRule(CanWalk));
    }

    protected override void Update()
    {
        base.Update();

        if (!IsConsistent())
        {
            return;
        }

        CGameplayJoystick joy = GetGameplayJoystick();

        if (m_rangedSkillTool != null)
        {
            if(joy.TriggerSkillButtonValue() || joy.CooldownSkillButtonValue())
            {
                // Holding either skill button makes the actor follow the mouse even when the skill
                // cannot fire yet; releasing both stops it.
                this.ToggleFollowMouse(true);
                if (m_rangedSkillTool.CanUse() && Actor.CanAnd(ERules.CAST))
                {
                    m_rangedSkillTool.Use();
                }
            }
            else
            {
                this.ToggleFollowMouse(false);
            }
        }
        
        if (m_biteTool != null)
        {
            if (joy.AttackButtonValue())
            {
                if (m_biteTool.CanUse() && Actor.CanAnd(ERules.CAST))
                {
                    m_biteTool.Use();
                }
            }
        }

        if (m_dashSkillTool != null)
        {
            if (m_dashSkillTool.CanUse() && Actor.CanAnd(ERules.CAST))
            {
                if (joy.RollButtonValue())
                {
                    m_dashSkillTool.Use();
                }
            }
        }

        if (joy.InteractButtonDown())
        {
            CVehicle vehicle = GetComponent<CVehicle>();
            if (vehicle && vehicle.IsFull())
            {
                vehicle.GetDriver().Disembark();
            }
        }
    }

    protected override CGameplayJoystick ConstructGameplayJoystick()
    {
        EInputButtons[] neededButtons = new EInputButtons[] { EInputButtons.ATTACK_BTN, EInputButtons.COOLDOWN_SKILL_BTN, EInputButtons.TRIGGER_SKILL };
        // The lambda rereads the profile's input on each call, so the joystick follows whatever
        // input the profile currently reports.
        Func<IInput> functor = () => m_profile.GetRelatedInput();
        if (functor().isMouseKeyboard())
        {
            return new CGameplayMouseKeyboard(functor, Actor, neededButtons);
        }
        else
        {
            return new CGameplayJoystick(functor, neededButtons);
        }
    }

    /// <summary>
    /// Returns DONT_CARE before a profile is set, because GetGameplayJoystick returns null then.
    /// </summary>
    private ERulesReturn CanWalk(ERules rule)
    {
        CGameplayJoystick joy = GetGameplayJoystick();
        if (joy == null)
        {
            return ERulesReturn.DONT_CARE;
        }
        if (joy.AttackButtonValue())
        {
            return ERulesReturn.NO;
        }

        if (joy.TriggerSkillButtonValue() || joy.CooldownSkillButtonValue())
        {
            return ERulesReturn.NO;
        }
        
        return ERulesReturn.YES;
    }
}
