/*
 * Brawler brain that shares its chain attack and maximum chain distance through the blackboard,
 * and can draw that distance as a circle in the editor.
 */
using UnityEngine;
public class CGrumbtAtrozBrain : CBrawlerBrain {

	#region public stuff

	public CClockedBrainTool m_chainAttack;

	public float m_chainAttackDistance;

	public bool m_drawGizmos;

	public Color m_chainAttackMaxColor = Color.gray;

	#endregion

	#region protected
	protected override void LocalPreparations() {
		base.LocalPreparations();
		Blackboard.Write(EBlackboardVar.GRUMBT_ATROZ_MAX_DISTANCE, m_chainAttackDistance);
		Blackboard.Write(EBlackboardVar.GRUMBT_ATROZ_CHAIN_ATTACK, m_chainAttack);
	}
	#endregion


	#region privates

	/// <summary>
	/// Stamps the current time under the troll last-skill key.
	/// </summary>
	public void UpdateLastSkill() {
		Blackboard.Write(EBlackboardVar.TROLL_LAST_SKILL_TIME, Time.time);
	}
	#endregion
	#region events
	public void OnDrawGizmos() {
		if (m_drawGizmos) {
			// The circle's radius is m_chainAttackDistance.
			CUnityUtils.DrawCircle(transform.position, transform.forward, 10f, m_chainAttackDistance, m_chainAttackMaxColor);
		}
	}
	#endregion
}
