/*
 * On begin it faces the mouse, locks turning and adds a one-second invincibility status. On deploy
 * it spawns a timed area whose command holders report the caster as their source, then pushes the
 * caster backward. The push is added to the motor as a velocity sized to cover the distance in
 * m_endDelay, and the same vector is subtracted on end or interrupt, so m_jumpDir and m_jumpVel
 * must stay unchanged between deploy and those callbacks.
 */
using ActorMouseHelper;
using UnityEngine;

public class CSkillCantrip : CCooldownSkill2
{
	public GameObject m_area;

	public float m_areaDuration;

	public float m_distanceToJump = 15f;

	private float m_jumpVel;

	private Vector3 m_jumpDir = Vector3.zero;

	private IRulesSemaphore m_turn;

	private CBaseStatus m_invStatus;

	protected override void Awake()
	{
		base.Awake();
		m_turn = Actor.GetSemaphore(ERules.TURN);
	}

	protected override void OnBegin()
	{
		base.OnBegin();
		this.InstantTurnToMouse();
		m_turn.Lock();
		m_invStatus = Actor.AddStatus(new CStatusInvincible(Actor, 1f, true));
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		GameObject area = (GameObject)CNetwork.Instantiate(m_area, base.transform.position, Quaternion.identity);
		area.GetComponent<CDelayedDestroy>().Activate(m_areaDuration);
		CCommandHolder[] commandHolders = area.GetComponentsInChildren<CCommandHolder>();
		for (int i = 0; i < commandHolders.Length; i++)
		{
			commandHolders[i].SetCommandSource(Actor);
		}
		Vector3 jumpTarget = base.transform.position - base.transform.forward * m_distanceToJump;
		RaycastHit raycastHit = CUnityUtils.WallsBetweenHit(base.transform.position, jumpTarget);
		// A zero hit point is treated as no wall. Otherwise the caster lands 2 units off the wall
		// along its normal.
		if (raycastHit.point != Vector3.zero)
		{
			jumpTarget = raycastHit.point + raycastHit.normal * 2f;
		}
		m_jumpDir = jumpTarget - base.transform.position;
		// For example, 15 units over an m_endDelay of 0.5 s gives 30 units/s.
		m_jumpVel = m_jumpDir.magnitude / m_endDelay;
		Actor.m_motorEngine.AddMoveVector(m_jumpDir.normalized * m_jumpVel);
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		CleanUp();
		Actor.m_motorEngine.AddMoveVector(-m_jumpDir.normalized * m_jumpVel);
		// Zeroing the speed makes any later subtraction a zero vector.
		m_jumpVel = 0f;
	}

	protected override void OnEnd()
	{
		base.OnEnd();
		CleanUp();
		// The velocity is removed on a normal end as well as on an interrupt.
		Actor.m_motorEngine.AddMoveVector(-m_jumpDir.normalized * m_jumpVel);
		m_jumpVel = 0f;
	}

	/// <summary>
	/// Removes only the invincibility instance this skill added, and releases the turn lock taken
	/// in OnBegin.
	/// </summary>
	private void CleanUp()
	{
		if (m_invStatus != null)
		{
			Actor.RemoveThisStatusOnly(m_invStatus);
			m_invStatus = null;
		}
		m_turn.Unlock();
	}
}
