/*
 * Activates the lock object once the sensor reports colliders on at least three distinct game
 * objects, then removes this filter so the activation happens only once; raycast hits are ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CBacktrackingLevelFilter : CSensorFilter {
	public GameObject m_lockGameObject;
	// Use this for initialization
	private void Start () {
	
	}
	
	public override void HandleInformation (RaycastHit p_hit)
	{
	}
	
	public override void HandleInformation (Collider[] p_colliders)
	{
		if (!m_lockGameObject) return;
		List<GameObject> gos = new List<GameObject>();
		// Several colliders on one object count once, so three colliders spread over two objects
		// do nothing.
		foreach (Collider col in p_colliders) { 
			if (!gos.Contains(col.gameObject))
				gos.Add(col.gameObject);
		}
		if (gos.Count >= 3) {
			m_lockGameObject.active = true;
			GameObject.DestroyImmediate(this, true);
		}
	}
}
