/*
 * Brawler brain that puts its attack and jump commands, plus the range for ordering an attack, on
 * the blackboard for the behave tree after the base preparations.
 */
using UnityEngine;
public class CGnollCommanderBrain: CBrawlerBrain
{

	#region public stuff

	public CGnollCommandAttack m_attackCommand;
	public CGnollCommandJump m_jumpCommand;

	public float m_attackCommandOrderRange = 30;
	#endregion

	#region protected
	protected override void LocalPreparations() {
		base.LocalPreparations();

		Blackboard.Write(EBlackboardVar.GNOLL_SPECIAL_ATTACK_COMMAND, m_attackCommand);
		Blackboard.Write(EBlackboardVar.GNOLL_SPECIAL_ATTACK_COMMAND_RANGE, m_attackCommandOrderRange);
		Blackboard.Write(EBlackboardVar.GNOLL_JUMP_COMMAND, m_jumpCommand);
	}
	#endregion
}
