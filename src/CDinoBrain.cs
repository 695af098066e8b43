/*
 * Adds a bite skill and a charge skill to the brawler. LocalPreparations publishes both skills and
 * their player-distance limits on the blackboard, with the charge under the MINOCOW keys.
 * OnDrawGizmos draws those ranges in the editor when m_drawGizmos is on.
 */
using UnityEngine;
using Pathfinding;

public class CDinoBrain : CBrawlerBrain  {

	public CSkillDinoCharge m_charge;
	public CSkillDinoMeleeAttack m_bite;
	
	public float m_useChargeMaxPlayerDistance = 20;
	public float m_useChargeMinPlayerDistance = 5;
	public float m_useBiteMaxPlayerDistance = 6;
	public Color m_chargeReconAreaColor;
	public Color m_biteColor;
	public Color m_fireBallColor;
	public bool m_drawGizmos = true;

	protected override void LocalPreparations () {		
		base.LocalPreparations();
		Blackboard.Write(EBlackboardVar.DINO_BITE_ATTACK, m_bite);
		Blackboard.Write(EBlackboardVar.DINO_BITE_ATTACK_MAXDIST, m_useBiteMaxPlayerDistance);
		Blackboard.Write(EBlackboardVar.MINOCOW_CHARGE, m_charge);
		Blackboard.Write(EBlackboardVar.MINOCOW_CHARGE_MAXDIST, m_useChargeMaxPlayerDistance);
		Blackboard.Write(EBlackboardVar.MINOCOW_CHARGE_MINDIST, m_useChargeMinPlayerDistance);
	}
	
	public void OnDrawGizmos() {
		if(m_drawGizmos) {
			CUnityUtils.DrawCircle(transform.position, transform.forward, 5, m_useBiteMaxPlayerDistance, m_biteColor);
			CUnityUtils.DrawCircle(transform.position, transform.forward, 5, m_useChargeMinPlayerDistance, m_chargeReconAreaColor);
			CUnityUtils.DrawCircle(transform.position, transform.forward, 5, m_useChargeMaxPlayerDistance, m_chargeReconAreaColor);
			
			// The two fireball circles, for GetRealRange and GetRange, appear only when the basic
			// attack is a CRangedAttack2.
			if(m_basicAttack != null && m_basicAttack is CRangedAttack2) {
				CUnityUtils.DrawCircle(transform.position, transform.forward, 5, ((CRangedAttack2)m_basicAttack).GetRealRange(), m_fireBallColor);
			}
			if(m_basicAttack != null && m_basicAttack is CRangedAttack2) {
				CUnityUtils.DrawCircle(transform.position, transform.forward, 5, ((CRangedAttack2)m_basicAttack).GetRange(), m_fireBallColor);
			}
			
			Gizmos.color = m_chargeReconAreaColor;
			// Charge lane: a line forward as long as m_charge's range, with a two-unit crossbar at
			// each end. m_charge must be assigned whenever gizmos are drawn.
			Gizmos.DrawLine(transform.position, transform.position + transform.forward * m_charge.GetRange());
			Gizmos.DrawLine(transform.position - transform.right, transform.position + transform.right);
			Gizmos.DrawLine(transform.position + transform.forward * m_charge.GetRange() - transform.right
				, transform.position + transform.forward * m_charge.GetRange() + transform.right);
			
		}
	}
	
}
