/*
 * Brawler brain that adds a ranged tool and its aggression cost, a jump tool and the jump's
 * minimum distance to the blackboard, and can draw the jump range in the editor.
 */
using UnityEngine;

public class CGnollBrain : CBrawlerBrain 
{
	#region public

	public CRangedAttack2 m_rangedTool;

	public CGnollJump m_jumpTool;
	public float m_jumpMinDistance;
	public Color m_jumpColor;

	public int m_rangedAggressionCost=10;
	public bool m_drawGizmos=true;

	#endregion



	#region protected

	protected override void LocalPreparations() {
		base.LocalPreparations();

		// Uses the same keys as the melee mage brain for the ranged attack.
		Blackboard.Write(EBlackboardVar.MAGE_MELEE_RANGED_AGGRESSION_COST, m_rangedAggressionCost);
		Blackboard.Write(EBlackboardVar.MAGE_MELEE_RANGED_TOOL, m_rangedTool);

		Blackboard.Write(EBlackboardVar.GNOLL_JUMP_TOOL, m_jumpTool);
		Blackboard.Write(EBlackboardVar.GNOLL_JUMP_MIN_DISTANCE, m_jumpMinDistance);

	}



	#endregion



	#region events
	public void OnDrawGizmos() {
		if (m_drawGizmos) {
			if (m_jumpTool != null) {
				Gizmos.color = m_jumpColor;
				// Draws a line forward to the jump range with a two-unit crossbar at each end,
				// since transform.right has length one.
				Gizmos.DrawLine(transform.position, transform.position + transform.forward * m_jumpTool.GetRange());
				Gizmos.DrawLine(transform.position - transform.right, transform.position + transform.right);
				Gizmos.DrawLine(transform.position + transform.forward * m_jumpTool.GetRange() - transform.right, transform.position + transform.forward * m_jumpTool.GetRange() + transform.right);
			}
		}
	}
	#endregion
}
