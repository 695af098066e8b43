/*
 * Brawler brain that writes its charge tool, with the charge chance, cooldown and aggression cost,
 * to the blackboard after the base class's own preparations.
 */
using UnityEngine;

public class CImpTankBrain : CBrawlerBrain
{
	public float m_chargeChance;
	public float m_chargeCooldown;
	public CTankChargeTool m_chargeTool;
	public int m_chargeAggressionCost = 10;

	protected override void LocalPreparations() {
		base.LocalPreparations();

		Blackboard.Write(EBlackboardVar.CHARGE_CHANCE, m_chargeChance);
		Blackboard.Write(EBlackboardVar.CHARGE_COOLDOWN, m_chargeCooldown);
		Blackboard.Write(EBlackboardVar.CHARGE_AGGRESSION_COST, m_chargeAggressionCost);

		Blackboard.Write(EBlackboardVar.CHARGE_TOOL, m_chargeTool);
	}
}
