/*
 * On the owning client, steers straight at m_target at m_speed, optionally keeping its height. It
 * then pushes itself back so it stays at least m_minDist from m_minDistTargets.
 */
using UnityEngine;

public class CFollowTarget : CCriticalComponent {
	
	public Transform m_target;
	public float m_speed;
	
	public bool m_fixedHeight = false;

	public float m_minDist;
	public GameObject m_minDistTargets;

	void Update ()
	{	
		if (m_target && CNetwork.IsMine(this)) {
			Vector3 fwr = m_target.position - transform.position;
			if (m_fixedHeight)
				fwr.y = 0;
			transform.forward = fwr.normalized;
			transform.position += transform.forward * Time.deltaTime * m_speed;
			
			if (m_minDistTargets) {
				float dist = Vector3.Distance (m_minDistTargets.transform.position, transform.position);
				if (dist < m_minDist) {
					// Example: with m_minDist 3 and a distance of 2, the object is moved 1 unit
					// directly away.
					transform.position = transform.position + (transform.position - m_minDistTargets.transform.position).normalized * (m_minDist - dist);
				}
			}
		}
	}

	public void SetTarget (Transform target) {
		m_target = target;
	}

	public void SetMinDistTarget (GameObject go) {
		m_minDistTargets = go;
	}
}
