/*
 * Fetches the morph and jump skills from this GameObject, resets the morph skill, and publishes
 * both skills on the blackboard for the behave tree.
 */
using UnityEngine;

public class CFatPhoenixBrain : CNewBaseAiBrain
{

	#region PUBLIC

	#endregion

	#region PROTECTED

	protected override void LocalPreparations()
	{
		m_skillMorph = GetComponent<CSkillFatPhoenixMorph>();
		m_skillJump = GetComponent<CSkillFatPhoenixJump>();

		m_skillMorph.Reset();

		Blackboard.Write(EBlackboardVar.FAT_PHOENIX_JUMP, m_skillJump);
		Blackboard.Write(EBlackboardVar.FAT_PHOENIX_MORPH, m_skillMorph);
	}

	#endregion

	#region PRIVATE

	private CSkillFatPhoenixMorph m_skillMorph;
	private CSkillFatPhoenixJump m_skillJump;

	#endregion
}
