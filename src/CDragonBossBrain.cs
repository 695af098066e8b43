/*
 * Sets up the dragon boss AI by writing its skill tools and timing values to the shared
 * blackboard, where other AI code reads them. LocalPreparations stamps the last-skill, turn and
 * walk times with negative infinity and draws a first random gap between skills. Skill tools call
 * UpdateLastSkill when they finish or are interrupted, which restarts that gap with a fresh random
 * length.
 */
using UnityEngine;

public class CDragonBossBrain : CNewBaseAiBrain {
 
	public CDragonBreathTool m_breath;
	public CDragonJumpTool m_jump;
	public CDragonTailWhipTool m_tailWhip;
	public CDragonScratchTool m_scratch;
	public CDragonHeavenTool m_ultra;
    public CDragonTailStomp m_tailStomp;
    public CDragonWingAttack m_wingAttack;

    /// <summary>
    /// Bounds, in seconds, for the random gap between skills. Random.Range over floats returns a
    /// value from min to max inclusive, e.g. anywhere from 1 to 4 with the defaults.
    /// </summary>
    public float m_betweenSkillsDelayMin = 1f;

    public float m_betweenSkillsDelayMax = 4f;

	public float m_chaseRange = 10f;

	public float m_walkCooldown = 1f;

	public float m_turnCooldown = 0.5f;

	protected override void LocalPreparations() {
		base.LocalPreparations();

        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_BREATH_TOOL, m_breath );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_HEAVEN_TOOL, m_ultra );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_SCRATCH_TOOL, m_scratch );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_STOMP_TOOL, m_tailStomp );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_TAILWHIP_TOOL, m_tailWhip );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_JUMP, m_jump );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_WING_ATTACK, m_wingAttack );

        // Negative infinity makes Time.time minus this stamp infinite, so the first skill, turn
        // and walk are not held back by elapsed-time checks.
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_LAST_SKILL_TIME, float.NegativeInfinity );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_SKILL_COOLDOWN, Random.Range( m_betweenSkillsDelayMin, m_betweenSkillsDelayMax ) );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_CHASE_RANGE, m_chaseRange );

		Blackboard.Write( EBlackboardVar.DRAGON_BOSS_TURN_COOLDOWN, m_turnCooldown );
		Blackboard.Write( EBlackboardVar.DRAGON_BOSS_TURN_NEXTTIME, float.NegativeInfinity );

		Blackboard.Write( EBlackboardVar.DRAGON_BOSS_WALK_COOLDOWN, m_walkCooldown );
		Blackboard.Write( EBlackboardVar.DRAGON_BOSS_WALK_NEXTTIME, float.NegativeInfinity );
	}

	/// <summary>
	/// Stamps the current time and redraws the gap, so each skill is followed by a new random
	/// pause.
	/// </summary>
	public void UpdateLastSkill() {
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_LAST_SKILL_TIME, Time.time );
        Blackboard.Write( EBlackboardVar.DRAGON_BOSS_SKILL_COOLDOWN, Random.Range( m_betweenSkillsDelayMin, m_betweenSkillsDelayMax ) );
	}

	public Transform GetBestTarget(float range)
	{
		return m_behaviour.GetFacingBestTarget(range);
	}
}
