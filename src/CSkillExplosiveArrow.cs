/*
 * Fires a networked projectile that carries an explosive-shot command built from the inspector
 * fields. OnUse snaps facing to the mouse and locks turning under mouse control. OnDeploy picks a
 * spawn point and a direction, which is auto-aimed unless the mode is NONE. It then sets up the
 * projectile's movement and damage-synergy components if they exist and releases the turn lock,
 * which OnInterrupt also releases. GetRange exposes the projectile range through IRangedTool.
 */
using ActorMouseHelper;
using UnityEngine;

public class CSkillExplosiveArrow : CCooldownSkill2, IRangedTool
{
	public GameObject m_projectile;

	public GameObject m_spawnPoint;

	public EAutoAimMode m_autoAimMode = EAutoAimMode.CLOSEST_TARGET;

	public float m_projectileSpeed;

	public float m_projectileRange;

	public int m_damage;

	public float m_explosiveRadius;

	public int m_explosiveDamage;

	public float m_explosiveClock;

	public int m_explosiveMaxKills;

	public LayerMask m_explosiveLayers;

	public LayerMask m_autoAimLayers;

	public CHitInflictInfo m_tagHit;

	public CHitInflictInfo m_explosionHit;

	protected IRulesSemaphore m_turnSemaphore;

	public float GetRange()
	{
		return m_projectileRange;
	}

	protected override void Awake()
	{
		base.Awake();
		m_turnSemaphore = Actor.GetSemaphore(ERules.TURN);
	}

	protected override void OnUse()
	{
		this.InstantTurnToMouse(0f);
		if (this.IsMouseControlled())
		{
			m_turnSemaphore.Lock();
		}
	}

	protected override void OnDeploy()
	{
		Quaternion rotation;
		Vector3 spawnPosition = Vector3.zero;
		// Uses m_spawnPoint when it is assigned, otherwise the caster's position.
		spawnPosition = ((!(m_spawnPoint != null)) ? base.transform.position : m_spawnPoint.transform.position);
		if (m_autoAimMode != EAutoAimMode.NONE)
		{
			// Auto-aim searches within m_projectileRange of the spawn position, filtered by
			// m_autoAimLayers.
			rotation = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, base.transform, m_projectileRange, spawnPosition, m_autoAimLayers.value);
		}
		else
		{
			rotation = base.transform.rotation;
		}
		GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile, spawnPosition, rotation);
		// The projectile prefab must have a CCommandHolder. The movement and synergy components
		// below are optional and skipped when absent.
		CCommandHolder commandHolder = projectile.GetRequiredComponent<CCommandHolder>();
		CBaseCmd command = new CExplosiveShotCmd(Actor, m_damage, m_explosiveDamage, m_explosiveRadius, m_explosiveLayers, m_explosiveClock, m_explosiveMaxKills, m_tagHit, m_explosionHit);
		commandHolder.SetCommand(command);
		CStraightLineMovement movement = projectile.GetComponent<CStraightLineMovement>();
		if (movement)
		{
			movement.SetSpeed(m_projectileSpeed);
			movement.SetDistance(m_projectileRange);
		}
		CDamageSynergyObject damageSynergy = projectile.GetComponent<CDamageSynergyObject>();
		if (damageSynergy)
		{
			// Tags the projectile with the caster's faction name, the caster as source, and NORMAL
			// damage.
			damageSynergy.m_faction = Actor.GetFaction().GetName();
			damageSynergy.m_source = Actor;
			damageSynergy.m_damageType = EDamageType.NORMAL;
		}
		m_turnSemaphore.Unlock();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		m_turnSemaphore.Unlock();
	}
}
