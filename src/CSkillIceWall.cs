/*
 * Fires an ice inferno projectile forward, then spawns a stunning ice wall where the projectile
 * would stop: at the end of its path, or at the first wall in the way. When the mouse controls the
 * caster, turning is locked from use until deploy or interrupt.
 */
using ActorMouseHelper;
using UnityEngine;

public class CSkillIceWall : CCooldownSkill2, IRangedTool
{
	public GameObject m_iceWallPrefab = null;
	public float m_freezeDuration = 0.0f;

	private IRulesSemaphore m_turnSemaphore;

	public float m_aiRangeHint = 4.0f;

	protected override void Awake()
	{
		base.Awake();
		m_turnSemaphore = Actor.GetSemaphore(ERules.TURN);
	}

	protected override void OnUse()
	{
		// The caster snaps to the mouse direction before the lock, so the shot keeps that facing.
		this.InstantTurnToMouse();

		if(this.IsMouseControlled()) {
			m_turnSemaphore.Lock();
		}
	}

	protected override void OnDeploy()
	{
		GameObject inferno = (GameObject) CNetwork.Instantiate(
			CGameDirector.GetInstance().SynergyFactory.GetInfernoPrefab(),
			transform.position + transform.up*1.5f,
			transform.rotation);

		CInfernoActor actor = inferno.GetComponent<CInfernoActor>();
		actor.SetDamageType(Actor, EDamageType.ICE);

		CStraightLineMovement straightLine = 
			inferno.GetComponent<CStraightLineMovement>();
		
		// This is the projectile's travel time; for example, a distance of 10 at speed 5 gives a 2
		// second delay before the wall appears.
		float timer = straightLine.m_distance/straightLine.m_speed;
		
		Vector3 infernoForward = inferno.transform.forward;
		
		Vector3 wallPos = transform.position + transform.up*1.5f +
			infernoForward * straightLine.m_distance;
		
		var walls = CUnityUtils.WallsBetweenHit(transform.position, wallPos);
		
		// A zero point means no wall was hit. Otherwise the ice wall moves to the hit point and
		// the delay shrinks to match the shorter flight.
		if(walls.point != Vector3.zero){
			wallPos = walls.point;
			timer = Vector3.Distance(wallPos, transform.position) / straightLine.m_speed;
		}
		
		// The wall position and direction are captured now, so the wall appears where the shot was
		// aimed even if the caster moves during the delay.
		CallAsync(
			timer,
			() => {
				GameObject wall = (GameObject) CNetwork.Instantiate(m_iceWallPrefab, 
				                                                    wallPos,
				                                                    Quaternion.LookRotation(infernoForward));
				CCommandHolder holder = wall.GetComponent<CCommandHolder>();
				holder.AddCommand(new CStunCmd(Actor, false, m_freezeDuration, false, EDamageType.ICE));
			}
		);

		m_turnSemaphore.Unlock();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		m_turnSemaphore.Unlock();
	}

	/// <summary>
	/// Returns m_aiRangeHint as this tool's range for IRangedTool callers.
	/// </summary>
	public float GetRange()
	{
		return m_aiRangeHint;
	}

}
