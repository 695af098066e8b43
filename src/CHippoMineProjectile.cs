/*
 * When the straight-line movement hits a wall or ends, this spawns m_object over the network at
 * the projectile's current position.
 */
using UnityEngine;

public class CHippoMineProjectile : CCriticalComponent
{
	public GameObject m_object;

	void Start()
	{
		EventEngine.RegisterCallback(EEvents.STRAIGHT_LINE_WALL_HIT, Land);
		EventEngine.RegisterCallback(EEvents.STRAIGHT_LINE_MOVE_END, Land);		
	}

	private void Land(EEvents id, object data)
	{
		CNetwork.Instantiate(m_object, transform.position, Quaternion.identity);
	}

	
}
