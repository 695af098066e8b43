/*
 * Builds a projectile's visuals from parallel lists. Entry i of m_objects is cloned at offset
 * m_position[i] and rotated by the m_rotation[i] Euler angles on top of this object's rotation.
 * The clone is then scaled by m_scales[i] and parented here. Only the owning peer sends
 * CreateView, and it goes to all peers, so each peer builds its own copies.
 */
using System.Collections.Generic;
using UnityEngine;

public class CProjectileControl : CCriticalComponent {

	public List<GameObject> m_objects;
	public List<Vector3> m_position;
	public List<Vector3> m_rotation;
	public List<float> m_scales;
	public Color m_gizmosColor = Color.magenta;
	List <GameObject> m_gos = new List<GameObject>();

	void Start () 
	{
		if (CNetwork.IsMine(this))
		{
			CNetwork.Call("CreateView", this, RPCMode.All);
		}
	}

	[CriticalRPC]
	protected void CreateView()
	{
		for (int i = 0; i < m_objects.Count; i++)
		{
			m_gos.Add( (GameObject) GameObject.Instantiate(m_objects[i], transform.position+m_position[i], transform.rotation*Quaternion.Euler(m_rotation[i].x, m_rotation[i].y, m_rotation[i].z) ) );
			m_gos[i].transform.localScale = m_gos[i].transform.localScale * m_scales[i];
			m_gos[i].transform.parent = transform;
		}
	}

	void OnDrawGizmos()
	{
		Gizmos.color = m_gizmosColor;
		// Stops at the shortest of the three lists. Each marker is a line of length scale along
		// the rotated forward axis, plus a sphere of radius scale/4 a quarter of the way along;
		// scale 2 gives a 2-unit line and a 0.5 sphere.
		for (int i = 0; i < m_position.Count && i < m_rotation.Count && i < m_scales.Count; i++)
		{

			Gizmos.DrawLine(transform.position + m_position[i], transform.position + m_position[i] + 
								Quaternion.Euler(m_rotation[i].x, m_rotation[i].y, m_rotation[i].z) * Vector3.forward * m_scales[i]);
			Gizmos.DrawWireSphere(  transform.position + m_position[i] + Quaternion.Euler(m_rotation[i].x, m_rotation[i].y, m_rotation[i].z) * Vector3.forward * m_scales[i] / 4.0f, m_scales[i] / 4.0f);
			
		}
	}

	void OnDestroy()
	{
	}

}
