/*
 * Spawns one networked projectile with the attack's command when the time-based attack base calls
 * Deploy. It configures the movement components the same way as the animation-driven ranged
 * attack. Unlike that attack, its walk rule actively forbids walking during an attack.
 */
using UnityEngine;

public class CRangedAttackTimed : CTimeBasedAttack
{
	public GameObject m_projectile;
	public EAutoAimMode m_autoAimMode = EAutoAimMode.CLOSEST_TARGET;
	public LayerMask m_autoAimLayers;
	public bool m_aimOnFeet;
	public GameObject m_spawnPoint;

	public override void Start()
	{
		Actor.AddRule(ERules.WALK, CanWalk);
		base.Start();
	}

	protected override void Deploy()
	{
		// With no prefab set, nothing is spawned.
		if (!m_projectile)
		{
			return;
		}

		// Spawn
		Vector3 spawnPosition = new Vector3(0f, 1f, 1.2f);
		if (m_spawnPoint == null)
		{
			// The default offset is local: 1 unit up and 1.2 ahead, turned by the object's
			// rotation.
			spawnPosition = transform.position + (transform.rotation * spawnPosition);
		}
		else 
		{
			spawnPosition = m_spawnPoint.transform.position;
			
		}

		Quaternion spawnRotation;

		if (m_autoAimMode != EAutoAimMode.NONE)
			spawnRotation = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, m_range, spawnPosition, m_autoAimLayers.value);
		else
			spawnRotation = transform.rotation;

		GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile, spawnPosition, spawnRotation);
		projectile.GetComponent<CCommandHolder>().SetCommand(GetCommand(Actor));

		var straight = projectile.GetComponent<CStraightLineMovement>();
		if (straight)
		{
			straight.SetDistance(m_range);
		}

		var zigZag = projectile.GetComponent<CZigZagLinearMovement>();
		if (zigZag)
		{
			zigZag.SetDistance(m_range);
		}

		var quadratic = projectile.GetComponent<CQuadraticMovement>();
		if (quadratic)
		{
			Vector3 targetPosition;
			Transform target = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
			if (target != null)
			{
				// m_aimOnFeet aims at the target's position projected onto the floor instead of
				// the center of its collider.
				if (m_aimOnFeet)
					targetPosition = CUnityUtils.ProjectOnFloor(target.transform.position);
				else
					targetPosition = target.collider.bounds.center;
			}
			else
			{
				// With no target on the blackboard, aims at the point m_range straight ahead.
				targetPosition = transform.forward * m_range + transform.position;
			}
			quadratic.SetTarget(targetPosition);
		}
	}


	private ERulesReturn CanWalk(ERules rule)
	{
		// Enabled and attacking gives NO, enabled and idle gives YES, and disabled gives
		// DONT_CARE.
		return enabled ? (IsAttacking() ? ERulesReturn.NO : ERulesReturn.YES) : ERulesReturn.DONT_CARE;
	}
}
