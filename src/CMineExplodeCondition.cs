/*
 * After m_delayTime, the mine queries a sphere of m_radius on m_interactLayers and sorts the
 * colliders with a distance utility. It interacts with each distinct living actor that is not
 * ignored and is not itself, up to m_maxHits. When m_destroyOnFinish is set, it then removes
 * either itself or, for a grab area, its parent.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

public class CMineExplodeCondition : CInteractionMode
{
	public LayerMask m_explodeLayer;
	public float m_radius = 8;
	public bool m_isGrabArea;

	private List<CActor> m_alreadyHitted = new List<CActor>();
	public float m_delayTime;

	// Use this for initialization
	public void Start()
	{
		Invoke("Explode", m_delayTime);
	}

	public virtual void Explode()
	{
		Collider[] cols = Physics.OverlapSphere(transform.position, m_radius, m_interactLayers.value);
		int i = 0;
		m_alreadyHitted.Clear();
		cols = CGameplayUtilities.SortDistancesBottomUp(transform.position, cols);
		foreach (Collider col in cols)
		{
			CActor act = col.GetComponent<CActor>();
			if (!m_ignoredObjects.Contains(col.gameObject) && col.gameObject != gameObject && act != null && !act.IsDead() && !m_alreadyHitted.Contains(act))
			{
				Interact(act);
				// Tracking hit actors stops one actor that has several colliders from being hit
				// twice.
				m_alreadyHitted.Add(act);
				i++;
			}
			if (i >= m_maxHits)
				break;
		}
		if (m_destroyOnFinish)
		{
			if (m_isGrabArea)
			{
				var mineLife = transform.parent.gameObject.GetComponent<CGPLife>();
				var PlayerExplosion = transform.parent.gameObject.GetComponent<CActor>();
				if (PlayerExplosion && mineLife)
				{
					// If the parent has both components, removal goes through damage equal to its
					// maximum life instead of a direct network destroy.
					PlayerExplosion.TakeDamage(mineLife.m_maxLife, false);
				}
				else
				{
					CNetwork.Destroy(transform.parent.gameObject);
				}
			}
			else
				CNetwork.Destroy(gameObject);
		}
	}
}
