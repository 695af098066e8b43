/*
 * Pushes movers along the zone's right axis while they are inside. The wind vector is added on
 * entry and its negative on exit, which cancels it.
 */
using UnityEngine;

public class CWindZone : MonoBehaviour
{
	public float m_windForce;

	void OnTriggerEnter(Collider col)
	{
		var mover = col.GetComponent<CBaseMotorEngine>();
		if(mover)
		{
			mover.AddMoveVector(transform.right * m_windForce);
		}
	}
	void OnTriggerExit(Collider col)
	{
		var mover = col.GetComponent<CBaseMotorEngine>();
		if(mover)
		{
			mover.AddMoveVector(-transform.right * m_windForce);
		}
	}
}
