/*
 * Brawler brain that adds a ranged tool and its aggression cost to the blackboard, after the base
 * preparations.
 */
using UnityEngine;

public class CMageMeleeBrain : CBrawlerBrain {

	#region public stuff

	public CRangedAttack2 m_rangedTool;

	public int m_rangedAggressionCost = 10;
	
	#endregion



	#region protected

	protected override void LocalPreparations() {
		base.LocalPreparations();
		Blackboard.Write(EBlackboardVar.MAGE_MELEE_RANGED_AGGRESSION_COST, m_rangedAggressionCost);
		Blackboard.Write(EBlackboardVar.MAGE_MELEE_RANGED_TOOL, m_rangedTool);

	}

	#endregion
}
