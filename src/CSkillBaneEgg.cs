/*
 * Drops a networked egg near the caster's feet, but only while the director module still allows
 * another small phoenix to spawn.
 */
using UnityEngine;

public class CSkillBaneEgg : CCooldownSkill2
{
	public GameObject m_eggPrefab;

	protected override void OnDeploy()
	{
		// Projects from 100 units above the caster onto the floor, then lifts the result 0.5
		// units.
		Vector3 position = CUnityUtils.ProjectOnFloor(base.transform.position + Vector3.up * 100f) + Vector3.up * 0.5f;
		CNetwork.Instantiate(m_eggPrefab, position, Quaternion.identity);
	}

	public override bool CanUse()
	{
		if (!CDMMain.GetDMModule<CDMMain>().CanSpawn(typeof(CPhoenixSmallActor)))
		{
			return false;
		}
		return base.CanUse();
	}
}
