/*
 * Brawler brain that publishes a spit tool with its ignore range and a jump tool with its danger
 * range, all written after the base preparations.
 */
using UnityEngine;

public class CIceFrogBrain : CBrawlerBrain  {

	public CRangedAttack2 m_spitTool;

	public CIceFrogJump m_jumpTool;

	public float m_spitIgnoreRange = 10;

	public float m_jumpDangerRange = 8;

	protected override void LocalPreparations() {
		base.LocalPreparations();
		Blackboard.Write(EBlackboardVar.ICE_FROG_SPIT, m_spitTool);
		Blackboard.Write(EBlackboardVar.ICE_FROG_SPIT_IGNORE_RANGE, m_spitIgnoreRange);
		Blackboard.Write(EBlackboardVar.ICE_FROG_JUMP, m_jumpTool);
		Blackboard.Write(EBlackboardVar.ICE_FROG_JUMP_DANGER_RANGE, m_jumpDangerRange);
	}

}
