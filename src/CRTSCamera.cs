/*
 * Server-only RTS camera; on clients the component destroys itself. An invisible ball, created
 * from a prefab on the floor the camera faces, is the focus point. Each frame, keyboard or match
 * input plus mouse-edge scrolling push the ball with acceleration. The ball is snapped to the
 * floor and moved through its CharacterController. The camera then eases toward a point above and
 * behind the ball and looks at it. The scroll wheel zooms between the min and max height and
 * distance.
 */
using UnityEngine;

public class CRTSCamera : CCriticalComponent {
	public float m_mouseThresholdPercentage = 0.05f;
	public float m_initialSpeed = 0.0f;
	public float m_maxSpeed = 0.0f;
	public float m_acceleration = 0.0f;
	/// <summary>
	/// Reset to zero when input stops, so each new move restarts at m_initialSpeed.
	/// </summary>
	private float m_actualSpeed = 0.0f;
	
	public float m_dampVelocity = 3f;
	public float m_planarAngle = 40f;

	private float m_height;
	public float m_minHeight = 10f;
	public float m_maxHeight = 10f;

	private float m_dist;
	public float m_minDist = 10f;
	public float m_maxDist = 10f;

	public GameObject m_ballPrefab;
	private GameObject m_ball;

	private void Awake() {
		if(!CNetwork.IsServer()) {
			Destroy(this);
			return;
		}
		
		m_ball = (GameObject) Instantiate(m_ballPrefab);
		RaycastHit hit;
		// If this ray misses, hit.point stays zero and the ball starts at (0, 2, 0).
		Physics.Raycast(transform.position, transform.forward, out hit, Mathf.Infinity, (1 << LayerMask.NameToLayer("Floor")));
		m_ball.transform.position = hit.point + Vector3.up * 2f;
		m_ball.renderer.enabled = false;

		// Starts fully zoomed out.
		m_height = m_maxHeight;
		m_dist = m_maxDist;
	}

	private void Update() {
		Zoom();

		Vector3 positionsum = m_ball.transform.position;
		// A combined input shorter than 0.3 counts as none, for example opposite keys plus no
		// mouse edge.
		if(( axisDirection + MouseBorderDirection ).magnitude > 0.3f) {
			if(m_actualSpeed == 0f) {
				m_actualSpeed = m_initialSpeed;
			} else {
				// With initial 5, acceleration 10 and max 20, speed goes from 5 to about 15 after
				// one second, then caps at 20.
				m_actualSpeed += m_acceleration * Time.deltaTime;
			}

			m_actualSpeed = Mathf.Min(m_maxSpeed, m_actualSpeed);

			positionsum += ( axisDirection + MouseBorderDirection ).normalized * m_actualSpeed * Time.deltaTime;
		} else {
			m_actualSpeed = 0f;
		}
		RaycastHit hit;
		// Casts down from 50 units above to land on the floor; a miss leaves hit.point zero, and
		// the unsnapped position is kept.
		Physics.Raycast(positionsum + Vector3.up * 50, Vector3.down, out hit, Mathf.Infinity, (1 << LayerMask.NameToLayer("Floor")));
		if(hit.point != Vector3.zero) {
			positionsum = hit.point;
		}

		// Moving through the CharacterController lets the ball collide instead of teleporting.
		m_ball.GetComponent<CharacterController>().Move(positionsum - m_ball.transform.position);
		// The ball's yaw is fixed at m_planarAngle (40 degrees by default), which sets the
		// direction the camera views from.
		m_ball.transform.forward = Quaternion.Euler(0f, m_planarAngle, 0f) * Vector3.forward;

		// With the default 10 and 10, the target sits 10 units above and 10 behind the ball along
		// its fixed yaw.
		Vector3 camPosDest = m_ball.transform.position + m_ball.transform.up * m_height - m_ball.transform.forward * m_dist;
		// With damping 3 at 60 fps, the camera covers about 5% of the remaining gap each frame.
		transform.position = Vector3.Lerp(transform.position, camPosDest, m_dampVelocity * Time.deltaTime);
		transform.LookAt(m_ball.transform);
	}

	/// <summary>
	/// Builds a ground-plane move vector. Up/W lowers y and Down/S raises it, and the return
	/// negates y, so W moves along front. In a match, the seat's input axis replaces the keys.
	/// front comes from a ray aimed one camera-up above the ball and cut by the horizontal plane at
	/// the ball's height, giving the camera's view direction flattened onto the ground.
	/// </summary>
	public Vector3 axisDirection {
		get {
		Vector2 axis = Vector2.zero;
		if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) {
			axis.x ++;
		}
		if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)) {
			axis.x --;
		}

		if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)) {
			axis.y --;
		}
		if(Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)) {
			axis.y ++;
		}

		if(CMatchController.GetInstance().IsInMatch()) {
			axis = CGameController.GetInstance().GetDmSeat().Profile.GetRelatedInput().GetAxis(EInputAxis.AXIS_1);
		}

		float dist;
		Transform camT = Camera.main.transform;
		Plane hit = new Plane(Vector3.up, m_ball.transform.position);
		Vector3 right = camT.right;
		Ray ray = new Ray(camT.position, m_ball.transform.position + camT.up - camT.position);
		hit.Raycast(ray, out dist);
		Vector3 front = (ray.GetPoint(dist) - m_ball.transform.position).normalized;

		return right * axis.x - front * axis.y;
		}
	}
	
	public Vector3 MouseBorderDirection {
		get {
			// A cursor more than a pixel outside the window gives no edge scrolling.
			if(Input.mousePosition.x < -1 || Input.mousePosition.x > Screen.width + 1 || 
			   Input.mousePosition.y < -1 || Input.mousePosition.y > Screen.height + 1) {
				return Vector3.zero;
			}
			Vector3 direction = Vector3.zero;
			// The edge band is a share of the screen; at 0.05 and 1920 px wide, it is 96 px on
			// each side. Corners combine two directions before normalizing.
			if(Input.mousePosition.x <= m_mouseThresholdPercentage * Screen.width) {
				direction -= m_ball.transform.right;
			} if (Input.mousePosition.x >= Screen.width - m_mouseThresholdPercentage * Screen.width) {
				direction += m_ball.transform.right;
			} if(Input.mousePosition.y <= m_mouseThresholdPercentage * Screen.height) {
				direction -= m_ball.transform.forward;
			} if (Input.mousePosition.y >= Screen.height - m_mouseThresholdPercentage * Screen.height) {
				direction += m_ball.transform.forward;
			}

			return direction.normalized;
		}
	}

	/// <summary>
	/// Teleports the ball onto the floor without a collision move, then does a single damped camera
	/// step rather than snapping.
	/// </summary>
	public void SetBallPosition(Vector3 pos) {
		Vector3 positionsum = pos;
		RaycastHit hit;
		Physics.Raycast(positionsum + Vector3.up * 50, Vector3.down, out hit, Mathf.Infinity, (1 << LayerMask.NameToLayer("Floor")));
		if(hit.point != Vector3.zero) {
			positionsum = hit.point;
		}

		m_ball.transform.position = positionsum;
		m_ball.transform.forward = Quaternion.Euler(0f, m_planarAngle, 0f) * Vector3.forward;

		Vector3 camPosDest = m_ball.transform.position + m_ball.transform.up * m_height - m_ball.transform.forward * m_dist;
		transform.position = Vector3.Lerp(transform.position, camPosDest, m_dampVelocity * Time.deltaTime);
		transform.LookAt(m_ball.transform);
	}

	/// <summary>
	/// Each scroll step changes height and distance by one unit, clamped; with the default min
	/// equal to max, zoom has no visible effect.
	/// </summary>
	private void Zoom() {
		if(Input.GetAxis("Mouse ScrollWheel") > 0f ) // forward
		{
			m_height = Mathf.Max(m_minHeight, m_height - 1f);
			m_dist = Mathf.Max(m_minDist, m_dist - 1f);
		}
		if( Input.GetAxis("Mouse ScrollWheel") < 0f ) // back
		{
			m_height = Mathf.Min(m_maxHeight, m_height + 1f);
			m_dist = Mathf.Min(m_maxDist, m_dist + 1f);
		}
	}

	public GameObject GetBall() {
		return m_ball;
	}
}
