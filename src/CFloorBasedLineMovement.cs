/*
 * Slides the object along the floor for range/speed seconds. Each frame it bends its heading to
 * follow the floor surface. It halts for good when it loses the floor or runs nearly head-on into
 * a wall. If m_destroyOnRange is set, the owning client then destroys it.
 */
using UnityEngine;

public class CFloorBasedLineMovement : CActorComponent {
	
	public bool m_destroyOnRange = false;
	public float m_range;
	public float m_speed ;
	
	private bool m_stop;
	private float m_timeToStop;

	/// <summary>
	/// Time since start. It is never reset, so a later SetRange is measured against the total
	/// elapsed time.
	/// </summary>
	private float m_timeCount;
	
	void Awake () {
		if (m_speed > 0f) {
			// If m_speed is zero, m_timeToStop stays 0 and movement ends after the first frame.
			// Example: range 10 at speed 5 gives 2 seconds.
			m_timeToStop = m_range / m_speed;
		}
	}

	void Update () {	
		m_timeCount += Time.deltaTime;
		if (!m_stop && m_timeCount <= m_timeToStop) {
			Move();
		} else if (m_destroyOnRange && CNetwork.IsMine(this))
			CNetwork.Destroy(gameObject);
	}

	void Move () {
		RaycastHit hit;

		// Casts down from 2 units above the object, so small rises still register as floor.
		Physics.Raycast(transform.position + transform.up * 2f, -transform.up, out hit, Mathf.Infinity, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue());

		// A zero hit point is treated as "no floor under us".
		if (hit.point != Vector3.zero) {
			Vector3 up = hit.normal; 
			Vector3 fwrd = transform.forward;
			// Makes forward perpendicular to the floor normal, so the object follows slopes.
			Vector3.OrthoNormalize(ref up, ref fwrd);
			transform.forward = fwrd;
			transform.position += Time.deltaTime * m_speed * transform.forward;
		} else {
			m_stop = true;
		}
	}

	public void OnTriggerEnter(Collider p_other) {

		if (((1 << p_other.gameObject.layer) & CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()) != 0) {

			Vector3 closestPoint = p_other.ClosestPointOnBounds(transform.position);
			Vector3 dir = closestPoint - transform.position;
			dir.Normalize();
			float angle = Vector3.Angle(transform.forward, dir);
			
			// Only walls within 20 degrees of the heading stop it. Glancing contacts are ignored.
			if (angle < 20f)
				m_stop = true;

			return;
		}
	}

	[CriticalRPC]
	public void SetRangeSpeedForward (float range, float speed, Vector3 forward) {
		SetRange(range);
		SetSpeed(speed);

		transform.forward = forward;
	}

	public void SetRange (float range) {
		m_range = range;
		
		if (m_speed > 0f) {
			m_timeToStop = m_range / m_speed;
		}
	}

	public void SetSpeed (float speed) {
		m_speed = speed;

		if (m_speed > 0f) {
			m_timeToStop = m_range / m_speed;
		}
	}

	[CriticalRPC]
	public void Stop (Vector3 p_pos) {
		transform.parent = null;
		// Detaches the object, turns off its collider and snaps it to the given position, so every
		// client freezes in the same place.
		collider.enabled = false;
		transform.position = p_pos;
		m_stop = true;
	}

}
