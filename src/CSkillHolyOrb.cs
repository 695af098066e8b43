/*
 * On deploy, spawns a networked orb two units above the caster and aims it along the caster's
 * facing. The orb gets the configured speed and range, plus a holy-orb command that carries the
 * heal value and stun duration.
 */
using UnityEngine;

public class CSkillHolyOrb : CCooldownSkill2
{
	public GameObject m_orbPrefab = null;
	public float m_speed = 0;
	public float m_range = 0;
	public int m_healValue = 0;
	public float m_stunDuration = 0;

	protected override void OnDeploy()
	{
		base.OnDeploy();

		GameObject orb = (GameObject) CNetwork.Instantiate(
			m_orbPrefab,
			transform.position + Vector3.up*2.0f,
			Quaternion.identity);
		orb.transform.forward = transform.forward;
		orb.GetComponent<CStraightLineMovement>().SetSpeedAndDistance(m_speed, m_range);
		orb.GetComponent<CCommandHolder>().SetCommand(new CHolyOrbCmd(Actor, m_healValue, m_stunDuration));
	}


}
