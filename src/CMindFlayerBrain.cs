/*
 * Brawler brain that looks up its five skill components on the same GameObject and writes each to
 * the blackboard under its own key.
 */
using UnityEngine;

public class CMindFlayerBrain : CBrawlerBrain
{	
	#region PROTECTED

	protected override void LocalPreparations()
	{
		m_skillTimeStop = GetComponent<CSkillMindFlayerRay>();
		m_skillRangedAttack = GetComponent<CSkillMindFlayerRangedAttack>();
		m_skillShieldOn = GetComponent<CSkillMindFlayerShield>();
		m_skillVortex = GetComponent<CSkillMindFlayerVortex>();
		m_skillTrail = GetComponent<CSkillMindFlayerConfusionTrail>();

		Blackboard.Write(EBlackboardVar.MIND_FLAYER_RAY, m_skillTimeStop);
		Blackboard.Write(EBlackboardVar.MIND_FLAYER_RANGED, m_skillRangedAttack);
		Blackboard.Write(EBlackboardVar.MIND_FLAYER_SHIELD, m_skillShieldOn);
		Blackboard.Write(EBlackboardVar.MIND_FLAYER_VORTEX, m_skillVortex);
		Blackboard.Write(EBlackboardVar.MIND_FLAYER_CONFUSION_TRAIL, m_skillTrail);
		// Here the base preparations run after the skills are written, the reverse of the other
		// brawler brains; a missing skill component is written as null.
		base.LocalPreparations();
	}

	#endregion

	#region PRIVATE

	private CSkillMindFlayerRay m_skillTimeStop;
	private CSkillMindFlayerRangedAttack m_skillRangedAttack;
	private CSkillMindFlayerShield m_skillShieldOn;
	private CSkillMindFlayerVortex m_skillVortex;
	private CSkillMindFlayerConfusionTrail m_skillTrail;

	#endregion
}
