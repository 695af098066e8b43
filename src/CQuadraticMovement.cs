/*
 * Flies the object along a parabola. _SetTarget computes an initial velocity for the target,
 * launch angle and gravity. Update then moves the object by that velocity each frame and lowers
 * its vertical part by gravity. Targets and stops go out as buffered RPCs so all clients simulate
 * the same arc. With m_stopOnTarget, flight ends within 0.1 of the target, or as soon as the flat
 * distance grows after having shrunk. On the owner, a 1.5 unit ray forward against m_destroyLayer
 * ends the flight and destroys the object.
 */
using UnityEngine;

public class CQuadraticMovement : CCriticalComponent {

	public CInteractionMode m_activeOnFall = null;
    public LayerMask m_destroyLayer;
	public bool m_stopOnTarget = false;
	/// <summary>
	/// The aim point is pushed 30% further along the launch line. Example: a target 10 units away
	/// is aimed at 13.
	/// </summary>
	public bool m_rangeBonus = false; //More range than expected
	
	public float m_angle = 45f;
	public float m_gravity = 5f;
	public bool m_rotate = true;

	private Vector3 m_target;
	private bool m_move = true;
	private Vector3 m_initVel;
	private bool m_aproaching;

	void Awake () {
		// With rotation on, the fall interaction waits disabled until the nose points low enough.
		if (m_rotate && m_activeOnFall) {
			m_activeOnFall.enabled = false;
		}
	}

	public void Update ()
	{

		// A zero target means no target, as set by _SetParent. A real target at the world origin
		// would also be ignored.
		if (m_target == Vector3.zero)
			return;

		float dt = Time.deltaTime;

		if (m_move) {

			if (m_rotate) {
				transform.forward = m_initVel.normalized;

				if (m_activeOnFall) {
					// Enabled once forward y drops below 0.2, which is near the apex or on the way
					// down.
					if (transform.forward.y < 0.2f)
						m_activeOnFall.enabled = true;
				}
			}

			if (m_stopOnTarget) {

				// Distances are measured with height flattened to the target's y, so only
				// horizontal progress counts.
				Vector3 pre = transform.position;
				pre.y = m_target.y;
				float prevDist = Vector3.Distance(pre, m_target);

				transform.position += m_initVel * dt;
				// Position uses the velocity from before the gravity step. Example: gravity 5 and
				// dt 0.02 lower vertical speed by 0.1 per frame.
				m_initVel = m_initVel - Vector3.up * m_gravity * dt;

				Vector3 post = transform.position;
				post.y = m_target.y;
				float postDist = Vector3.Distance(post, m_target);

				// Horizontal distance growing after an approach means the object passed the
				// target, so it stops where it is.
				if (m_aproaching && postDist > prevDist) {
					m_move = false;
                    if (GetComponent<CBaseEventEngine>())
                        GetComponent<CBaseEventEngine>().TriggerEvent(EEvents.QUADRATIC_MOVEMENT_END);
					return;
				} else if (postDist < prevDist) {
					m_aproaching = true;
				}

				if (Vector3.Distance(m_target, transform.position) <= 0.1f) {
					m_move = false;
					if (GetComponent<CBaseEventEngine>())
						GetComponent<CBaseEventEngine>().TriggerEvent(EEvents.QUADRATIC_MOVEMENT_END);

					// Only the owner broadcasts the final position, so all clients settle on one
					// spot.
					if (CNetwork.IsMine(gameObject)) {
						CNetwork.Call("RPCStop", this, RPCMode.AllBuffered, transform.position);
					}
					return;
				}
			} else {
				transform.position += m_initVel * dt;
				m_initVel = m_initVel - Vector3.up * m_gravity * dt;
			}	
		}

		if (CNetwork.IsMine(this) && Physics.Raycast(transform.position, transform.forward, 1.5f, m_destroyLayer.value))
        {
			if (GetComponent<CBaseEventEngine>())
				GetComponent<CBaseEventEngine>().TriggerEvent(EEvents.QUADRATIC_MOVEMENT_END);
			CNetwork.Call("RPCStop", this, RPCMode.AllBuffered, transform.position);
			// Avoids destroying twice if the object is already being destroyed.
			if (!GetComponent<CNetworkComponent>().IsDestroyed()) {
				CNetwork.Destroy(gameObject);
			}
		}
	}

    public void SetValues(Vector3 target, float gravity, float angle)
    {
        CNetwork.Call("_SetValues", this, RPCMode.AllBuffered, target, gravity, angle);
    }

    [CriticalRPC]
    protected void _SetValues(Vector3 target, float gravity, float angle)
    {
        m_angle = angle;
        m_gravity = gravity;
		_SetTarget(target);
    }

	public void SetTarget(Vector3 target)
    {
        CNetwork.Call("_SetTarget", this, RPCMode.AllBuffered, target);
    }

	[CriticalRPC]
	protected void _SetParent (GameObject p_parent) {
		// Clearing the target stops Update from moving the object while it is parented.
		m_target = Vector3.zero;
		m_move = false;
		transform.parent = p_parent.transform;
		// Rides 3 units above the parent.
		transform.localPosition = Vector3.up * 3f;
	}

    [CriticalRPC]
    protected void _SetTarget(Vector3 target)
    {
		m_target = target;
        m_move = true;
        // Launching detaches the object so the arc is in world space.
        transform.parent = null;

		Vector3 bonus = Vector3.zero;
		if (m_rangeBonus) {
			bonus = (m_target - transform.position);
		}

		m_initVel = CUnityUtils.InitialParabolicVelocity(transform, target + bonus * 0.3f, m_angle, m_gravity);
    }

	public void StopMovement () {
		CNetwork.Call("_StopMovement", this, RPCMode.AllBuffered);
	}

	[CriticalRPC]
	protected void _StopMovement () {
		m_move = false;
	}

	[CriticalRPC]
	protected void RPCStop (Vector3 pos) {
		m_move = false;
		transform.position = pos;
	}

	public bool IsMoving () {
		return m_move;
	}
}
