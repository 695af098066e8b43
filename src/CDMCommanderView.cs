/*
 * Builds one spell slot per cooldown tool under this object's widget, cloned from m_baseSpellView,
 * and keeps them in a dictionary keyed by the tool so they can be removed one at a time or all
 * together. Each slot gets icon codes from GetSpellIconName, a key hint from GetSkillLetter and an
 * ordering priority from GetKeyPriority. The ultra slot is also kept apart in m_ultraView so its
 * icon can be switched between off and on. m_parent is set in Start, so slots can only be added
 * after Start has run.
 */
using UnityEngine;

public class CDMCommanderView : CCriticalComponent 
{
    public CDMCommanderSpellView m_baseSpellView;

    private CWidget m_parent;
    private CDMCommanderSpellView m_ultraView;

    /// <summary>
    /// Keyed by tool, so each tool has at most one slot; adding the same tool twice makes
    /// Dictionary.Add throw.
    /// </summary>
    System.Collections.Generic.Dictionary<ICooldownTool, CDMCommanderSpellView> m_spells = new  System.Collections.Generic.Dictionary<ICooldownTool, CDMCommanderSpellView>();

    void Start()
    {
        m_parent = GetComponent<CWidget>();
    }

    public void AddSpell(ICooldownTool spell, EPossessionSkills p_skill)
    {
        // The template is cloned, never used itself, so it stays unchanged for later slots.
        CDMCommanderSpellView l_panel = (CDMCommanderSpellView)Object.Instantiate(m_baseSpellView);
        l_panel.m_icon.IconCode = "COMMANDERSPELL_" + GetSpellIconName(spell);
        l_panel.m_icon.m_fadedIconCode = "COMMANDERSPELL_" + GetSpellIconName(spell) + "_GREY";
        l_panel.m_icon.SetCooldownTool(spell);
        l_panel.m_totalTime = spell.GetCooldown();
        // Higher priority for more basic inputs: primary 10, secondary 8, quaternary 6, tertiary
        // 4, space 2, ultra and anything else 0.
        l_panel.m_widget.PriorityFloat = GetKeyPriority(p_skill);
        l_panel.m_key.IconCode = GetSkillLetter(p_skill);

        // The ultra slot starts in its off icon, without its ring and at 0.47 scale;
        // ActivateUltraSpell later swaps the icon.
        if (p_skill == EPossessionSkills.ULTRA_SKILL)
        {
            m_ultraView = l_panel;
            m_ultraView.m_icon.IconCode = "MONSTER_SKILL_ULTRA_OFF_ICON";
            m_ultraView.m_ring.Deactivate();
            m_ultraView.m_icon.ScaleModifier.m_scaleModifier = 0.47f;
        }
        m_parent.AddChild(l_panel.m_widget, true);
        // The panel's transform is parented under its own widget so both move together in the
        // container.
        l_panel.transform.parent = l_panel.m_widget.transform;
        m_spells.Add(spell, l_panel);
    }

    /// <summary>
    /// For the brains' tool fields; the tool must be a cooldown tool.
    /// </summary>
    public void AddSpell(CBaseBrainTool spell, EPossessionSkills p_skill)
    {
        AddSpell((ICooldownTool)spell, p_skill);
    }

    public void FadeUltraSpell()
    {
        // Both ultra methods do nothing until an ULTRA_SKILL slot has been added.
        if (m_ultraView)
        {
            m_ultraView.m_icon.IconCode = "MONSTER_SKILL_ULTRA_OFF_ICON";
        }
    }

    public void ActivateUltraSpell()
    {
        if (m_ultraView)
        {
            m_ultraView.m_icon.IconCode = "MONSTER_SKILL_ULTRA_ICON";            
        }
    }

    public void ClearSpells()
    {
        // The objects are gathered first and destroyed after the loop, so no slot is destroyed
        // while the dictionary is being enumerated.
        System.Collections.Generic.List<GameObject> l_gameObjects = new  System.Collections.Generic.List<GameObject>();
        foreach (System.Collections.Generic.KeyValuePair<ICooldownTool, CDMCommanderSpellView> l_pair in m_spells)
        {
            l_gameObjects.Add(l_pair.Value.m_widget.gameObject);
            m_parent.RemoveChild(l_pair.Value.m_widget, false);
        }
        for (int i = l_gameObjects.Count - 1; i >= 0; i--)
        {
            Object.Destroy(l_gameObjects[i]);
        }
        m_spells.Clear();
    }

    public void  RemoveSpell(ICooldownTool tool)
    {
        // Throws KeyNotFoundException if the tool has no slot.
        m_parent.RemoveChild(m_spells[tool].m_widget, true);
        m_spells.Remove(tool);
    }

    public void RemoveSpell(CBaseBrainTool tool)
    {
        RemoveSpell((ICooldownTool)tool);
    }

    public void Activate()
    {
        foreach (System.Collections.Generic.KeyValuePair<ICooldownTool, CDMCommanderSpellView> l_pair in m_spells)
        {
            l_pair.Value.Activate();
        }
    }

    public void Deactivate()
    {
        foreach (System.Collections.Generic.KeyValuePair<ICooldownTool, CDMCommanderSpellView> l_pair in m_spells)
        {
            l_pair.Value.Deactivate();
        }
    }

    private string GetSkillLetter(EPossessionSkills p_skill)
    {
        switch (p_skill)
        {
            case EPossessionSkills.SPACE_TOOL:
                return "SPACE_BAR_KEY";
            case EPossessionSkills.PRIMARY_SKILL:
                return "MOUSE_LEFT_BUTTON";
            case EPossessionSkills.SECONDARY_SKILL:
                return "MOUSE_RIGHT_BUTTON";
            case EPossessionSkills.TERTIARY_SKILL:
                return "Q_KEY";
            case EPossessionSkills.QUATERNARY_SKILL:
                return "E_KEY";
            case EPossessionSkills.ULTRA_SKILL:
                return "G_KEY";
            default:
                return "-";
        }
    }
    
    private int GetKeyPriority(EPossessionSkills p_skill)
    {
        switch (p_skill)
        {
            case EPossessionSkills.PRIMARY_SKILL:
                return 10;
            case EPossessionSkills.SECONDARY_SKILL:
                return 8;
            case EPossessionSkills.QUATERNARY_SKILL:
                return 6;
            case EPossessionSkills.TERTIARY_SKILL:
                return 4;
            case EPossessionSkills.SPACE_TOOL:
                return 2;
            case EPossessionSkills.ULTRA_SKILL:
                return 0;
            default:
                return 0;
        }        
    }

    /// <summary>
    /// Since "is" also matches subclasses, the first test that matches wins, so order matters: for
    /// example the elephant's CRangedAttack2 test must stay above the general CRangedAttack2 test.
    /// Unknown tools fall back to "-".
    /// </summary>
    private string GetSpellIconName(ICooldownTool ct)
    {   
        CDMPossessionAbility abt = ct as CDMPossessionAbility;

        // Possession abilities name their own icon.
        if (abt != null)
        {
            return abt.GetName();
        }

        CRangedAttack2 l_ra2 = ct as CRangedAttack2;
        // A goblin alchemist's ranged attacks other than its shuriken attack use the area icon;
        // the shuriken attack falls through to the general tests below.
        if (l_ra2 && ct.Actor is CGoblinAlchemistActor && (CRangedAttack2)ct != ((CGoblinAlchemistActor)ct.Actor).m_shurikenAttack)
        {
            CGoblinAlchemistActor l_goblin = l_ra2.Actor as CGoblinAlchemistActor;
            if (l_goblin && l_ra2 != l_goblin.m_shurikenAttack)
            {
                return "RANGED_AREA_ATTACK";
            }
        }
        

        if (ct is CSkillSpawnCreep) return "SUMMON_MONSTERS";
        if (ct is CFactionCharge) return "GROUP_CHARGE";
        if (ct is CCreepToss) return "PUSH";
        if (ct is CMilkAttack) return "MELEE_AREA_ATTACK";

        if (ct is CSkillMindFlayerMirrorImage) return "GROUP_CHARGE";
        if (ct is CSkillMindFlayerRangedAttack) return "RANGED_AREA_ATTACK";
        if (ct is CMindFlayerAttack) return "MELEE_AREA_ATTACK";
        if (ct is CSkillMindFlayerShield) return "REFLECTION_SHIELD";
        if (ct is CSkillMindFlayerVortex) return "VORTEX";
        if (ct is CSkillMindFlayerConfusionTrail) return "CONFUSION_JUMP";

        if (ct is CSkillOwlLaser) return "RANGED_ATTACK";
        
        if (ct is CSkillFatPhoenixMorph || ct is CSkillSmallPhoenixMorph) return "MORPH";
        if (ct is CSkillFatPhoenixJump || ct is CSpiderJump) return "JUMP";
        
        if (ct is CTankChargeTool) return "CHARGE";

        if (ct is CSkillSpawnMiniMe) return "SUMMON_RABBITS";
        if (ct is CSkillTeleport) return "JUMP";

        if (ct is CAreaStunTool) return "MELEE_AREA_ATTACK";

        if (ct is CBeholderSwapPosition) return "JUMP";
        if (ct is CBeholderEnergyExplosion) return "MELEE_AREA_ATTACK";
        if (ct is CBeholderSpawn) return "SUMMON_MONSTERS";

        if (ct is CTreantLogTool) return "RANGED_ATTACK";
        if (ct is CTreantTrapArea) return "MELEE_AREA_ATTACK";
        if (ct is CTreantAxeFrenzy) return "SUMMON_MONSTERS";
        if (ct is CTreantAxeArm) return "MORPH";
        if (ct is CTreantWallTool) return "REFLECTION_SHIELD";
        
        if (ct is CGnollJump) return "JUMP";
        if (ct is CGnollCommandJump) return "SUMMON_MONSTERS";
        if (ct is CGnollCommandAttack) return "GROUP_CHARGE";
        
        if (ct is CChainAttackTool) return "MELEE_AREA_ATTACK";
        
        if (ct is CDragonJumpTool) return "FIRE_JUMP";
        if (ct is CDragonTailStomp) return "MELEE_AREA_ATTACK";
        if (ct is CDragonScratchTool) return "MELEE_AREA_ATTACK";
        if (ct is CDragonDMBreath) return "RANGED_AREA_ATTACK";
        if (ct is CDragonDMWindTool) return "VORTEX";
        
        if (ct is CStalkerMeleeAttack) return "JUMP";

        if (ct is CSkillDinoCharge) return "JUMP";
        if (ct is CSkillDinoMeleeAttack) return "MELEE_AREA_ATTACK";
        
        if (ct is CElephantStopFlyTool || ct is CElephantFlyTool) return "JETPACK";
        if (ct is CElephantFlyingPooAttack) return "SHIT_STORM";
        if (ct is CElephantFlyingMinesAttack) return "MINES";
        if (ct is CElephantComboAttack) return "MELEE_ATTACK";
        if (ct is CLaserModeTool) return "RANGED_ATTACK";

        if (ct is CRangedAttack2 && ct.Actor is CElephantActor) return "BUBBLES";

        if (ct is CMeleeAttack) return "MELEE_ATTACK";
        if (ct is CRangedAttack2) return "RANGED_ATTACK";
        if (ct is CPreciseRangedAttack) return "WEB";
                
        return "-";
    }
}
