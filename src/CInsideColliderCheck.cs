/*
 * Tracks which game objects on m_checkLayers are inside this trigger. Colliders of ignored objects
 * are skipped. Objects are added on trigger enter and removed on trigger exit. GetWhowsInside also
 * drops entries that are dead, have no collider, or no longer overlap this collider's bounds, so
 * queries correct any exits that were missed. The ignore list comes from m_ignoredObjects in Awake
 * and can grow through AddIgnoredObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class CInsideColliderCheck : CActorComponent {

	public LayerMask m_checkLayers;
	public GameObject[] m_ignoredObjects;

	/// <summary>
	/// Objects are held as WeakReference. IsAlive is checked before Target is used.
	/// </summary>
	private List<WeakReference> m_colliders;
	private List<Collider> m_ignoredColliders;

	void Awake() {
		m_colliders = new List<WeakReference>();
		m_ignoredColliders = new List<Collider>();
		BuildIgnoredList();
	}
	
	public bool IsInside(GameObject go) {

		for (int i = 0; i < m_colliders.Count; i++) {
			if (m_colliders[i].IsAlive && (GameObject)m_colliders[i].Target == go)
				return true;
		}
		return false;
	}

	void BuildIgnoredList() {
		for (int i = 0; i < m_ignoredObjects.Length; i++) {
			Collider[] cols = m_ignoredObjects[i].GetComponents<Collider>();
			if (cols.Length > 0) {
				m_ignoredColliders.AddRange(cols);
			}
		}
	}

	public List<GameObject> GetWhowsInside() {
		List<GameObject> result = new List<GameObject>();
		for (int i = 0; i < m_colliders.Count; i++) {
			GameObject current = (GameObject)m_colliders[i].Target;

			if (current == null || current.collider == null || !m_colliders[i].IsAlive) {
				// Stepping i back keeps the loop on the element that moved into the removed slot.
				m_colliders.RemoveAt(i--);
				continue;
			}

			// This compares axis-aligned bounds, not exact shapes, so corners can count as inside.
			if (!collider.bounds.Intersects(current.collider.bounds)) {
				m_colliders.RemoveAt(i--);
				continue;
			}
			
			result.Add((GameObject)m_colliders[i].Target);
		}
		return result;
	}

	public bool HasSomeoneInside() {
		return GetWhowsInside().Count > 0;
	}

	public void OnTriggerEnter(Collider col) {

		bool inList = false;
		foreach(WeakReference w in m_colliders) {
			// Skips objects already listed, so each object appears once.
			if (w.IsAlive && w.Target.Equals(col.gameObject)) {
				inList = true;
				break;
			}
		}

		if (!inList && !IsIgnored(col.gameObject)	
		    && CUnityUtils.CompatibleLayer(col.gameObject.layer, m_checkLayers)) {
			WeakReference wr = new WeakReference(col.gameObject);
			m_colliders.Add(wr);
		}
	}

	public void OnTriggerExit(Collider col) {
		// Removes only the first match, searching from the end.
		for(int i = m_colliders.Count-1; i >= 0; --i) {
			if (m_colliders[i].IsAlive && m_colliders[i].Target.Equals(col.gameObject)) {
				m_colliders.RemoveAt(i);
				break;
			}
		}
	}

	/// <summary>
	/// An object counts as ignored if any one of its colliders is in the ignore list.
	/// </summary>
	private bool IsIgnored(GameObject go) {

		Collider [] cols = go.GetComponents<Collider>();
		foreach (Collider col in cols) {
			if (m_ignoredColliders.Contains(col)) {
				return true;
			}
		}
		return false;
	}

	public void AddIgnoredObject(GameObject go) {
		Collider [] cols = go.GetComponents<Collider>();
		if (cols.Length > 0) {
			m_ignoredColliders.AddRange(cols);
		}
	}
}
