/*
 * A cooldown throw. OnUse snaps the actor toward the mouse and, under mouse control, locks
 * turning. OnDeploy spawns the projectile aimed by auto-aim or the current facing, and gives it a
 * damage command, a hit limit, and a speed and travel distance. OnEnd and OnInterrupt release the
 * turn lock only if it is held.
 */
using UnityEngine;
using ActorMouseHelper;

public class CSkillPowerThrow : CCooldownSkill2, IRangedTool
{
	public GameObject m_projectile;
	public int m_damage;
	public CHitInflictInfo m_hitIntensity;
	public int m_maxHits;
	public float m_speed;
	public float m_range;
	public EAutoAimMode m_autoAimMode = EAutoAimMode.CLOSEST_TARGET;
	public LayerMask m_autoAimLayers;
	protected IRulesSemaphore m_turnSemaphore;
	
	protected override void Awake()
    {
		base.Awake();
        m_turnSemaphore  = Actor.GetSemaphore(new ERules[]{ERules.TURN});
    }
	
	protected override void OnUse()
	{
		this.InstantTurnToMouse(0f);
		if(this.IsMouseControlled())
		{
			m_turnSemaphore.Lock();
		}
	}
	
	protected override void OnDeploy()
	{
		Quaternion autoAimRot;
		if (m_autoAimMode != EAutoAimMode.NONE)
		{
			// Auto-aim searches within m_range on m_autoAimLayers; with NONE the projectile
			// follows the actor's facing.
			autoAimRot = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, m_range, transform.position, m_autoAimLayers.value);
		}
		else
		{
			autoAimRot = transform.rotation;
		}
		// Vector3.up + Vector3.up * 1 puts the spawn point 2 units above the actor's position.
		Vector3 position = transform.position + Vector3.up + Vector3.up*1;
		GameObject power = (GameObject)CNetwork.Instantiate(m_projectile, position, autoAimRot);
		CCommandHolder commandHolder = power.GetRequiredComponent<CCommandHolder>();
		commandHolder.SetCommand(new CDamageCmd(Actor, m_damage, EDamageType.NORMAL, true, m_hitIntensity));
		CInteractOnCollison collisons = power.GetRequiredComponent<CInteractOnCollison>();
		collisons.SetMaxHits(m_maxHits);
		CStraightLineMovement movement = power.GetRequiredComponent<CStraightLineMovement>();
		// The same m_range limits both the projectile's travel and the auto-aim search.
		movement.SetSpeedAndDistance(m_speed, m_range);
		
		CActiveSynergyObject s = power.GetComponent<CActiveSynergyObject>();
		if(s)
		{
			s.Source = Actor;
		}
		
		// Also locks turning for actors that are not mouse controlled; the IsFree check avoids a
		// second lock when OnUse already took it.
		if(m_turnSemaphore.IsFree())
		{
			m_turnSemaphore.Lock();
		}
	}
	
	protected override void OnEnd()
	{
		base.OnEnd();
		// Unlocks only if held, because OnUse may have skipped locking and OnDeploy may not have
		// run.
		if(!m_turnSemaphore.IsFree())
		{
			m_turnSemaphore.Unlock();
		}
	}
	
	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		if(!m_turnSemaphore.IsFree())
		{
			m_turnSemaphore.Unlock();
		}
	}
	
	/// <summary>
	/// Reports the projectile range for IRangedTool users.
	/// </summary>
	public float GetRange()
	{
		return m_range;
	}
}
