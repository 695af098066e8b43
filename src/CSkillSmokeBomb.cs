/*
 * On deploy, spawns the smoke bomb prefab at the user's position and has it destroy itself after
 * m_duration.
 */
using UnityEngine;

public class CSkillSmokeBomb : CCooldownSkill2
{
	public GameObject m_smokeBombPrefab;
	public float m_duration;
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		GameObject smoke = (GameObject)CNetwork.Instantiate(m_smokeBombPrefab, transform.position, Quaternion.identity);
		smoke.GetComponent<CDelayedDestroy>().Activate(m_duration);
	}
}
