/*
 * Leaves a timed, networked decoy where the caster stood, removes freeze, faces the mouse, and
 * then moves the caster forward up to m_range, stopping short of walls or door obstacles.
 */
using ActorMouseHelper;
using UnityEngine;

public class CSkillBlinkDecoy : CSuperSkill2
{
	public GameObject m_decoyPrefab;

	public float m_range;

	public float m_decoyDuration;

	protected override void OnDeploy()
	{
		base.OnDeploy();
		if (m_decoyPrefab)
		{
			GameObject decoy = (GameObject)CNetwork.Instantiate(m_decoyPrefab, base.transform.position, base.transform.rotation);
			decoy.GetComponent<CDelayedDestroy>().Activate(m_decoyDuration);
			CFxManager.StaticPlay("Players/Rogue/DummyDoll/Spawn", decoy.gameObject);
		}
		Actor.RemoveStatus<CDMFreezeStatus>();
		this.InstantTurnToMouse();
		// The destination defaults to the full range ahead. Walls are tested before door
		// obstacles, so a wall hit is used even when a door is nearer.
		Vector3 destination = base.transform.position + base.transform.forward * m_range;
		RaycastHit hitInfo;
		if (Physics.Raycast(base.transform.position, base.transform.forward, out hitInfo, m_range, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()))
		{
			// Stops 3 units short of the hit point. For example, with a range of 20 and a wall 12
			// ahead, the caster moves 9 units.
			destination = hitInfo.point - base.transform.forward * 3f;
		}
		else if (Physics.Raycast(base.transform.position, base.transform.forward, out hitInfo, m_range, 1 << LayerMask.NameToLayer("DoorObstacles")))
		{
			destination = hitInfo.point - base.transform.forward * 3f;
		}
		base.transform.Translate(destination - base.transform.position, Space.World);
	}
}
