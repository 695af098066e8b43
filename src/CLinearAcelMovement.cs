/*
 * Moves forward with speed rising by m_accel per second. Once the accumulated distance exceeds
 * m_distance, it stops, and destroys itself locally if m_destroyOnRange is set.
 */
using UnityEngine;

public class CLinearAcelMovement : CCriticalComponent {

	public bool m_destroyOnRange = true;
	public float m_speed = 10f;
	public float m_accel = 10f;
	public float m_distance = 5f;

	private float m_distanceTravelled;

    public float m_stopAngle = 0;
    public LayerMask m_stopLayers = new LayerMask ();

	
	public void Update () {
		
		if (m_distanceTravelled <= m_distance) {
			Move ();
            // Speed rises after the move, so the first frame uses the starting m_speed.
            m_speed += m_accel * Time.deltaTime;
		} else if (m_destroyOnRange) {
			Destroy (gameObject); 
		}
	}
	
	protected void Move() {

		float speedFrame = m_speed * Time.deltaTime;
		transform.position += speedFrame * transform.forward;
		
		m_distanceTravelled += speedFrame;
	}
}
