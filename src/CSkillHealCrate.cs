/*
 * On deploy, places a crate about four units in front of the user, facing the user's direction,
 * and gives it a heal command worth m_healPower.
 */
using UnityEngine;

public class CSkillHealCrate : CSuperSkill2
{
	public int m_healPower = 35;
	public GameObject m_crate;
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		Vector3 floorTarget = CUnityUtils.ProjectOnFloor(transform.position + transform.forward * 4);
		// Vector3.zero from ProjectOnFloor is treated as no floor found, so the crate falls back
		// to the user's own position.
		floorTarget = floorTarget != Vector3.zero ? floorTarget : transform.position;
		
		GameObject crate = (GameObject)CNetwork.Instantiate(m_crate, floorTarget, Quaternion.LookRotation(transform.forward));
		CRogueCrateActor act = crate.GetComponent<CRogueCrateActor>();
		act.SetCommand(new CHealCmd(Actor, m_healPower));
	}
	
}
