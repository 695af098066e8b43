using UnityEngine;

public class CSkillEnergyCrate : CSuperSkill2
{
	public GameObject m_crate;

	protected override void OnDeploy()
	{
		base.OnDeploy();
		Vector3 vector = CUnityUtils.ProjectOnFloor(base.transform.position + base.transform.forward * 4f);
		// A zero result from ProjectOnFloor means no floor was found, so the crate is placed at
		// the actor.
		if (vector == Vector3.zero)
		{
			vector = base.transform.position;
		}
		GameObject obj = (GameObject)CNetwork.Instantiate(m_crate, vector, Quaternion.LookRotation(base.transform.forward));
		obj.GetComponent<CRogueCrateActor>().SetCommand(new CInstantNextCooldownCmd(Actor));
	}
}
