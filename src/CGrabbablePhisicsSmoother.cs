/*
 * Replicates a physics object's position and rotation over the network. On the owning peer it
 * writes them through the lossy serializer on each serialization tick, unless the rigidbody is
 * asleep or the object is grabbed. Every other peer makes the body kinematic and reconstructs
 * movement from those packets. Each packet sets a direction and speed from the previous received
 * position and may snap the transform. Update then moves and turns the object only while the
 * newest packet is younger than two send intervals.
 */
using UnityEngine;
[RequireComponent(typeof(NetworkView))]
public class CGrabbablePhisicsSmoother : CCriticalComponent
{
	#region private variables
	private Vector3 m_pos;
	private Vector3 m_moveDir = Vector3.zero;
	private Quaternion m_currentRotation;
	private Quaternion m_lastRotation;
	private float m_turnSpeed;
	private float m_moveSpeed;
	private float m_lastPackage;
	private int m_packs;
	private float m_accumulatedLatency;
	#endregion

	#region unity functions
	/// <summary>
	/// Shared by every instance, so each object gets its own increasing name suffix starting at 1.
	/// </summary>
	private static int s_counter = 1;
	void Awake()
	{
		m_pos = transform.position;
		m_lastPackage = Time.time;
		m_lastRotation = m_currentRotation = transform.rotation;

		gameObject.name += "- "+(s_counter++);
	}

	void Start()
	{
		if(!CNetwork.IsMine(this))
		{
			DeactivatePhisics();
		}
	}

	void DeactivatePhisics()
	{
		rigidbody.isKinematic = true;
		rigidbody.useGravity = false;
	}

	void Update()
	{
		if(!CNetwork.IsMine(networkView))
		{
			DeactivatePhisics();

			//if the packet is more than 2 frames old we should wait for another one before interpolating
			float timeSinceLastPackage = Time.time - m_lastPackage;
			// With a send rate of 15, this window is (1/15)*2 ≈ 0.133 s; older data leaves the
			// object where it is.
			float sendTime = (1f/Network.sendRate)*2f;
			if(timeSinceLastPackage < sendTime)
			{
				transform.forward =
					Vector3.Slerp(
						transform.forward, m_currentRotation * transform.forward,
						Time.deltaTime * m_turnSpeed
					);

				if(m_moveDir != Vector3.zero && m_moveSpeed != 0)
				{
					transform.Translate(m_moveDir * Time.deltaTime * m_moveSpeed, Space.World);
				}

				// The blend factor reaches 1 after one nominal send interval; at rate 15, 0.033 s
				// after a packet it is about 0.5.
				transform.rotation = Quaternion.Slerp(m_lastRotation,m_currentRotation,Network.sendRate*timeSinceLastPackage);
			}
		}
	}

	void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		Vector3 sPos = Vector3.zero;
		Quaternion sRot = Quaternion.identity;
		if (stream.isWriting)
		{
			// Returning before writing means nothing is sent this tick while the body sleeps or is
			// held.
			if(rigidbody.IsSleeping())
			{
				return;
			}

            CGrabbableActor grabber = GetComponent<CGrabbableActor>();
            if(grabber != null && grabber.IsGrabbed())
            {
                return;
            }

			sPos = transform.position;
			sRot = transform.rotation;

            CLossyStaticSerializer.SerializeVector3_7bytes(sPos, stream);
            CLossyStaticSerializer.SerializeQuaternion_6bytes(sRot, stream);
		}
		else
		{
			float timeSinceLastMessage = Time.time - m_lastPackage;

			// Averages every interval since the first packet; the first interval is measured from
			// Awake.
			m_accumulatedLatency += timeSinceLastMessage;
			m_packs++;
			float averageLatency = m_accumulatedLatency / m_packs;

            sPos = CLossyStaticSerializer.DeserializeVector3_7bytes(stream);
            sRot = CLossyStaticSerializer.DeserializeQuaternion_6bytes(stream);
			// Two packets in the same frame would divide by zero, so only the speed is cleared and
			// the old direction is kept.
			if(timeSinceLastMessage == 0)
			{
				m_moveSpeed = 0;
			}
			else
			{
				m_moveDir = sPos - m_pos;
				float dist = m_moveDir.magnitude;
				m_moveDir.Normalize();
				m_moveSpeed = dist/timeSinceLastMessage;

				//Snapping
				float actualDist = (transform.position-sPos).magnitude;
				// With a speed of 4 and an average interval of 0.1 s, this is 0.4, so a 1-unit
				// mismatch snaps.
				float maxDist = m_moveSpeed*averageLatency;

				if(actualDist > maxDist)
				{
					//it's been moved more than it should have, snap it
					transform.position = sPos;
				}
			}

			m_pos = sPos;
			
			// The rendered rotation becomes the start of the next slerp, so the turn continues
			// from where it is.
			m_lastRotation = transform.rotation;
			m_currentRotation = sRot;

			m_lastPackage = Time.time;
		}
	}
	#endregion
}
