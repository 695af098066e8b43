/*
 * Spawns the heal banner prefab over the network at the user's position when the skill deploys.
 */
using UnityEngine;

public class CSkillBannerHeal : CSuperSkill2
{
	public GameObject m_banner;
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		GameObject smoke = (GameObject)CNetwork.Instantiate(m_banner, transform.position, Quaternion.identity);
	}
}
