/*
 * Sets the object's world rotation to m_rotation every frame, overriding any parent rotation.
 */
using UnityEngine;

public class CFixedRotation : CCriticalComponent {
	
	public Quaternion m_rotation = Quaternion.identity;


	void Update () 
	{
		transform.rotation = m_rotation;
	}
}
