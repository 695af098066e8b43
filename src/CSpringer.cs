/*
 * Holds the body as a kinematic, gravity-free trigger until Fly detaches it, turns physics on and
 * flings it upward at a random heading with spin.
 */
using UnityEngine;

[RequireComponent(typeof(MeshCollider))]
[RequireComponent(typeof(Rigidbody))]
public class CSpringer : CCriticalComponent 
{	
	
	public float m_minStrength = 10.0f;
	public float m_maxStrength = 20.0f;
	public float m_minAngle = 60.0f;
	public float m_maxAngle = 90.0f;
	
	public float m_torque = 15.0f;
	
	public CSpringer () 
	{
	}
	
	public void Awake()
	{
		rigidbody.isKinematic = true;
		rigidbody.useGravity = false;
		collider.isTrigger = true;
	}
	
	public void Fly ()
	{
		transform.parent = null;
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		collider.isTrigger = false;
		gameObject.layer=LayerMask.NameToLayer("TransparentFX");
		// Elevation between m_minAngle and m_maxAngle in radians; 90 degrees shoots straight along
		// transform.up.
		float radAngle = Random.Range(m_minAngle, m_maxAngle) * (Mathf.PI / 180.0f);
		float radYAngle = Random.Range(0.0f, 360.0f);

		
		transform.RotateAroundLocal(transform.up, radYAngle);
		// Blends up and forward by the elevation, so 60 degrees gives about 0.87 up and 0.5
		// forward, times a random strength.
		Vector3 shootDir = ((transform.up * Mathf.Sin(radAngle)) + (transform.forward * Mathf.Cos(radAngle))) * Random.Range(m_minStrength, m_maxStrength);
					
		rigidbody.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;

		// Clears any prior velocity so the impulse alone sets the launch speed.
		rigidbody.velocity = Vector3.zero;
		rigidbody.AddForce(shootDir, ForceMode.Impulse);
		// Random.Range(5,6) takes the integer overload and always returns 5, so the x spin is
		// fixed at 5 times m_torque.
		rigidbody.AddTorque(new Vector3(Random.Range(5,6), Random.Range(0.0f, 1.0f), Random.Range(2.0f, 3.0f)) * m_torque, ForceMode.Impulse);
	}
}
