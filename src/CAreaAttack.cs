/*
 * On each animation deploy, hits living actors inside a sphere placed m_range ahead of the object
 * along m_direction, up to m_maxTargets of them. It also allows walking while no attack is in
 * progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class CAreaAttack : CAnimationDrivenAttack
{
	public Vector3 m_direction = Vector3.forward;
	public float m_radius = 3.0f;
	public LayerMask m_layers;
	public int m_maxTargets;
	protected List<GameObject> m_alreadyHitted;
	
	public override void Start()
	{
		Actor.AddRule(ERules.WALK, CanWalk);
		m_alreadyHitted = new List<GameObject>();
		base.Start();
	}

	public override void Update()
	{
		base.Update();

	}

	private ERulesReturn CanWalk(ERules rule)
	{
		return enabled && !IsAttacking() ? ERulesReturn.YES : ERulesReturn.DONT_CARE;
	}

	protected override void Deploy()
	{
		// Cleared on every deploy, so HittedSomeone reports only the latest deploy.
		m_alreadyHitted.Clear();
		Collider[] colliders = Physics.OverlapSphere(GetHitPosition(), m_radius, m_layers.value);

		// With m_maxTargets 0 or below, the loop breaks at the first collider and nobody is hit.
		int targetCount = m_maxTargets;
		foreach (Collider collider in colliders)
		{
			if (targetCount <= 0)
				break;

			CActor target = collider.GetComponent<CActor>();
			// The Contains check means an actor with several colliders in the sphere is hit only
			// once.
			if (target && !target.IsDead() && !m_alreadyHitted.Contains(target.gameObject))
			{
				m_alreadyHitted.Add(target.gameObject);
				target.ExternalExecute(GetCommand(Actor));
				--targetCount;
			}
		}
	}

	public Vector3 GetHitPosition()
	{
		// Only the direction of m_direction counts. At the origin with no rotation, m_direction
		// (0,0,2) and m_range 3 give (0,0,3).
		return transform.position + (transform.TransformDirection(m_direction.normalized) * m_range);
	}

	public bool HittedSomeone()
	{
		return m_alreadyHitted.Count != 0;
	}
}
