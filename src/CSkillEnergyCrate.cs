/*
 * Places a networked crate on the floor 4 units ahead of the caster, facing forward, and arms it
 * with a CInstantNextCooldownCmd for the caster.
 */
using UnityEngine;

public class CSkillEnergyCrate : CSuperSkill2
{
	public GameObject m_crate;

	protected override void OnDeploy()
	{
		base.OnDeploy();
		Vector3 position = CUnityUtils.ProjectOnFloor(base.transform.position + base.transform.forward * 4f);
		// A zero projection is treated as no floor found, and the crate falls back to the caster's
		// position.
		if (position == Vector3.zero)
		{
			position = base.transform.position;
		}
		GameObject crate = (GameObject)CNetwork.Instantiate(m_crate, position, Quaternion.LookRotation(base.transform.forward));
		crate.GetComponent<CRogueCrateActor>().SetCommand(new CInstantNextCooldownCmd(Actor));
	}
}
