/*
 * Launches the rigidbody forward with an impulse of the movement component's m_speed, plus a
 * random spin.
 */
using UnityEngine;

public class CProjectileFall : CCriticalComponent
{
	public CProjectileFall () 
	{
	}
	
	public void Activate (CStraightLineMovement slm)
	{
		rigidbody.AddForce(slm.m_speed * transform.forward, ForceMode.Impulse); 
		rigidbody.AddTorque(Random.Range(0, 5), Random.Range(-20, 20), 0.0f);
	}
}
