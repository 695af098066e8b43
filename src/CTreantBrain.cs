/*
 * AI brain for the treant boss: during local preparation it resets every skill and publishes the
 * skills and tuning values to the blackboard.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantBrain")]
public class CTreantBrain : CNewBaseAiBrain
{
    public CAreaStunTool    m_swingTool;
    public CTreantLogTool   m_logRangedAttack;
    public CTreantAxeArm    m_summonAxe;
    public CTreantWallTool  m_summonWall;
    public CTreantAxeFrenzyPve  m_lumberMode;
    public CTreantLogUltra  m_logUltra;
    
    public float            m_logRangedMinimalDistance;
    public float            m_swingMaxAngle;
    public float			m_changeTargetCooldown = 15f;
    
    protected override void LocalPreparations()
    {
        base.LocalPreparations();
        ResetAllTools();

        Blackboard.Write(EBlackboardVar.TREANT_BOSS_SWING, m_swingTool);
        Blackboard.Write(EBlackboardVar.TREANT_BOSS_LOG_RANGED, m_logRangedAttack);

        Blackboard.Write(EBlackboardVar.TREANT_SUMMON_AXE, m_summonAxe);

        Blackboard.Write(EBlackboardVar.TREANT_SUMMON_WALL, m_summonWall);

        Blackboard.Write(EBlackboardVar.TREANT_LUMBER_MODE, m_lumberMode);

        Blackboard.Write(EBlackboardVar.TREANT_ULTRA_SKILL, m_logUltra);

        // The target-change keys reuse the BEHOLDER blackboard entries with this brain's own
        // cooldown.
        Blackboard.Write(EBlackboardVar.BEHOLDER_TARGET_CHANGE_COOLDOWN, m_changeTargetCooldown);
        // Last-time entries start at negative infinity, which marks the event as never having
        // happened, so elapsed time measured from them is infinite.
        Blackboard.Write(EBlackboardVar.BEHOLDER_LAST_TARGET_CHANGED,float.NegativeInfinity);

        Blackboard.Write(EBlackboardVar.TREANT_LOG_MIN_DISTANCE, m_logRangedMinimalDistance);
        Blackboard.Write(EBlackboardVar.TREANT_SWING_MAX_ANGLE, m_swingMaxAngle);

        // The berserk pick-side cooldown is fixed at 8 and is not exposed as a field.
        Blackboard.Write(EBlackboardVar.TREANT_PICK_SIDE_BERSERK_COOLDOWN, 8f);
        Blackboard.Write(EBlackboardVar.TREANT_PICK_SIDE_BERSERK_LAST_TIME, float.NegativeInfinity);
    }
    
    /// <summary>
    /// Also callable from outside; each tool field must be assigned, or this throws.
    /// </summary>
    public void ResetAllTools()
    {         
        m_swingTool.Reset();
        m_logRangedAttack.Reset();
        m_summonAxe.Reset();
        m_summonWall.Reset();
        m_lumberMode.Reset();
        m_logUltra.Reset();
    }
}
