/*
 * Each frame, eases the object toward a set height above the floor found by a downward raycast.
 */
using UnityEngine;

public class CFixedHeight : MonoBehaviour 
{
	public EDirection m_orientation;
	public float m_fixedHeight;
	public float m_adjustSpeed;
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 lDir = -Vector3.up;

		RaycastHit hit;
		// The ray starts 15 units above the object, so a floor slightly above it is still found.
		Physics.Raycast(transform.position+Vector3.up*15, lDir, out hit,
		                float.PositiveInfinity, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue());

		if (hit.point != Vector3.zero)
		{
			// Because lDir points down, the target is the hit point raised by m_fixedHeight: a
			// floor at y 2 and a height of 1.5 give y 3.5.
			transform.position = Vector3.Slerp(transform.position, hit.point - m_fixedHeight*lDir, Time.deltaTime * m_adjustSpeed);
		}
	}
}
