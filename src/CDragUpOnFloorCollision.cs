/*
 * Raises the rigidbody's drag and angular drag each time it hits the floor, and repeated hits keep
 * adding.
 */
using UnityEngine;

public class CDragUpOnFloorCollision : CCriticalComponent 
{
	public float m_dragBonus;
	public float m_angularDragBonus;


	void OnCollisionEnter(Collision col) 
	{
		if(col.gameObject.layer == LayerMask.NameToLayer("Floor") && rigidbody)
		{
			// Two floor hits with a bonus of 0.5 add 1.0 in total.
			rigidbody.drag += m_dragBonus;
            rigidbody.angularDrag += m_angularDragBonus;
		}
	}
}
