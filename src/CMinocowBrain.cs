/*
 * Brawler brain that shares its milk, charge, throw and spawn skills and their tuning through the
 * blackboard, and keeps one shared cooldown between super skills. Starting a super skill sets the
 * cooldown flag. Ending one schedules, through CallAsync, the flag's release after
 * m_globalCooldown. IsOnCooldown lets other code check the flag, and in the editor the brain can
 * draw the charge and throw distance rings and the milk attack area.
 */
using UnityEngine;

public class CMinocowBrain : CBrawlerBrain
{
	#region public things

	public bool m_debugGizmos = false;

	public float m_milkAttackSize = 10f;
	public int m_milkAttackSurroundTargets = 5;
	public float m_milkAttackHealThreshold = 0.5f;
	public int m_milkAttackMinEnemiesForHeal = 5;
	public float m_chargeMinDist = 10f;
	public float m_chargeMaxDist = 50f;
	public float m_throwMinDist = 10f;
	public float m_throwMaxDist = 30f;
	public float m_throwReconRedux = 0.7f;

	public Color m_milkColor = Color.white;
	public Color m_chargeColor = Color.blue;
	public Color m_throwColor = Color.black;

	/// <summary>
	/// Delay handed to CallAsync after a super skill ends, before the cooldown flag clears.
	/// </summary>
	public float m_globalCooldown = 3.0f;

	#endregion



	#region protected things

	protected override void LocalPreparations()
	{
		base.LocalPreparations();

		// Skill components are taken from this GameObject at preparation time rather than from
		// fields.
		Blackboard.Write(EBlackboardVar.MINOCOW_MILKATTACK, GetComponent<CMilkAttack>());
		Blackboard.Write(EBlackboardVar.MINOCOW_CHARGE, GetComponent<CFactionCharge>());
		Blackboard.Write(EBlackboardVar.MINOCOW_THROW, GetComponent<CCreepToss>());
		Blackboard.Write(EBlackboardVar.SKILL_SPAWN, GetComponent<CSkillSpawnCreep>());

		Blackboard.Write(EBlackboardVar.MINOCOW_MILKATTACK_SURROUND_TARGET, m_milkAttackSurroundTargets);
		Blackboard.Write(EBlackboardVar.MINOCOW_MILKATTACK_HEAL_THRESHOLD, m_milkAttackHealThreshold);
		Blackboard.Write(EBlackboardVar.MINOCOW_MILKATTACK_MIN_ENEMIES_HEAL, m_milkAttackMinEnemiesForHeal);
		Blackboard.Write(EBlackboardVar.MINOCOW_MILKATTACK_SIZE, m_milkAttackSize);

		Blackboard.Write(EBlackboardVar.MINOCOW_CHARGE_MINDIST, m_chargeMinDist);
		Blackboard.Write(EBlackboardVar.MINOCOW_CHARGE_MAXDIST, m_chargeMaxDist);

		Blackboard.Write(EBlackboardVar.MINOCOW_THROW_MINDIST, m_throwMinDist);
		Blackboard.Write(EBlackboardVar.MINOCOW_THROW_MAXDIST, m_throwMaxDist);
		Blackboard.Write(EBlackboardVar.MINOCOW_THROW_RECON_REDUX, m_throwReconRedux);

		// Both events drive m_onCooldown through the two handlers below.
		Actor.RegisterCallback(EEvents.ON_END_SUPER_SKILL, GlobalSkillCooldownEnd);
		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, GlobalSkillCooldownStart);

		// Starts with no cooldown.
		m_onCooldown = false;
	}
	#endregion

	#region events

	private void GlobalSkillCooldownStart(EEvents id, object data)
	{
		m_onCooldown = true;
	}

	private void GlobalSkillCooldownEnd(EEvents id, object data)
	{
		// Cancels any pending release so only the latest end event's timer runs; otherwise an
		// earlier timer could clear the flag while a newer wait was still due.
		if(m_bundle!=null) {
			m_bundle.Cancel();
			m_bundle = null;
		}

		// The callback clears the flag and drops its own handle.
		m_bundle = CallAsync(m_globalCooldown, () => {
			m_onCooldown = false;
			m_bundle = null;
		});
	}

	public bool IsOnCooldown() {
		return m_onCooldown;
	}

	void OnDrawGizmos()
	{
		if (m_debugGizmos)
		{
			// Rings are drawn as 5-degree segments, 72 per circle.
			float sections = 5;
			float milkLengthDist = GetComponent<CMilkAttack>().m_rangeDistance;

			for (var t = 0f; t < 360; t += sections)
			{
				// A ring pair turns red when its minimum is not below its maximum.
				Gizmos.color = m_chargeMinDist>=m_chargeMaxDist?Color.red:m_chargeColor;					
				// Each segment joins the forward vector rotated about Y by t and by t + 5 degrees,
				// scaled to the radius; Mathf.Min keeps the last endpoint at 360.
				Gizmos.DrawLine(transform.position + Quaternion.Euler(0f, t, 0f) * transform.forward * m_chargeMinDist,transform.position + Quaternion.Euler(0f, Mathf.Min(t + sections, 360f), 0f) * transform.forward * m_chargeMinDist);
				Gizmos.DrawLine(transform.position + Quaternion.Euler(0f, t, 0f) * transform.forward * m_chargeMaxDist,transform.position + Quaternion.Euler(0f, Mathf.Min(t + sections, 360f), 0f) * transform.forward * m_chargeMaxDist);

				Gizmos.color = m_throwMinDist >=m_throwMaxDist?Color.red:m_throwColor;
				Gizmos.DrawLine(transform.position + Quaternion.Euler(0f, t, 0f) * transform.forward * m_throwMinDist,transform.position + Quaternion.Euler(0f, Mathf.Min(t + sections, 360f), 0f) * transform.forward * m_throwMinDist);
				Gizmos.DrawLine(transform.position + Quaternion.Euler(0f, t, 0f) * transform.forward * m_throwMaxDist,transform.position + Quaternion.Euler(0f, Mathf.Min(t + sections, 360f), 0f) * transform.forward * m_throwMaxDist);

				Gizmos.color = m_milkColor;
				// The milk ring is centred milkLengthDist ahead of the creature, with radius
				// m_milkAttackSize.
				Gizmos.DrawLine(transform.position+ transform.forward*milkLengthDist + Quaternion.Euler(0f, t, 0f) * transform.forward * m_milkAttackSize,
								transform.position + transform.forward*milkLengthDist + Quaternion.Euler(0f, Mathf.Min(t + sections, 360f), 0f) * transform.forward * m_milkAttackSize);
			}
		}
	}


	#endregion

	#region private things

	private bool m_onCooldown;
	private CCriticalComponent.CAsyncOpBundle m_bundle;

	#endregion

}
