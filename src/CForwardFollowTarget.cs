/*
 * Every client turns the object to face m_target and advances it at m_speed. There is no height
 * lock and no stopping distance.
 */
using UnityEngine;

public class CForwardFollowTarget : CCriticalComponent {
	
	public Transform m_target;
	public float m_speed;
	
	void Update ()
	{	
		if (m_target) {

			transform.forward = (m_target.position - transform.position).normalized;
			transform.position += transform.forward * Time.deltaTime * m_speed;
		}
	}

	public void SetTarget (Transform target) {
		m_target = target;
	}
}
