/*
 * The owning peer writes the rotation each serialization tick, and the position too unless
 * m_rotationOnly is set. Other peers read the same fields into a CNetInterpolator that Update
 * ticks every frame. Both sides must have the same m_rotationOnly, since it decides whether a
 * position is in the stream.
 */
using UnityEngine;
[RequireComponent(typeof(NetworkView))]
public class CTransformSmoother : CCriticalComponent
{
    public bool m_rotationOnly;
	CNetInterpolator m_smoother;

	public float m_maxDist = 5f;

	#region unity funcs

	void Awake()
	{
        // m_maxDist and m_rotationOnly are read once here; later changes don't reach the
        // interpolator.
        m_smoother = new CNetInterpolator(transform, m_maxDist, m_rotationOnly);
	}
	
	void Update () 
	{
		if(!enabled)
		{
			return;
		}
		
		if(CNetwork.IsMine(networkView))
		{
			return;
		}

		m_smoother.Tick();
	}
	#endregion

	#region serialization
	void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if(!enabled)
		{
			return;
		}
		
		if (stream.isWriting)
		{
			if (!m_rotationOnly)
            {
                CLossyStaticSerializer.SerializeVector3_7bytes(transform.position, stream);
			}
            CLossyStaticSerializer.SerializeQuaternion_6bytes(transform.rotation, stream);
		}
		else
		{
			Vector3 sPos;
			if (!m_rotationOnly)
			{
				sPos = CLossyStaticSerializer.DeserializeVector3_7bytes(stream);
			}
			else
			{
				// With no position in the stream, the current position is passed so Feed has a
				// value.
				sPos = transform.position; //doesn't matter cause we're not interested in it
			}
			Quaternion sRot = CLossyStaticSerializer.DeserializeQuaternion_6bytes(stream);
			m_smoother.Feed(sPos, sRot);

		}
	}
	#endregion
}
