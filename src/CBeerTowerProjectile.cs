/*
 * Creates a networked area where this projectile lands or takes its last hit. The area gets this
 * projectile's command source. Each of the two events runs the same spawn code, placing the area
 * on the floor and 0.4 units up.
 */
using UnityEngine;

public class CBeerTowerProjectile : CCriticalComponent
{
    public GameObject m_area;

    void Start()
    {
        // Callbacks are only registered when an event engine is present; without one no area is
        // ever spawned.
        if (EventEngine)
        {
            EventEngine.RegisterCallback(EEvents.QUADRATIC_MOVEMENT_END, delegate(EEvents id, object data) 
				{
					// Create Area
					GameObject area = (GameObject)CNetwork.Instantiate(m_area, transform.position.ProjectOnFloor() + Vector3.up * 0.4f, Quaternion.identity);
                    // The area acts for whoever fired the projectile, because it takes that
                    // command source.
                    area.GetComponent<CCommandHolder>().SetCommandSource(GetComponent<CCommandHolder>().m_commandSource);
				});

            EventEngine.RegisterCallback(EEvents.INTERACTION_LAST_HIT, delegate(EEvents id, object data)
            {
                // Create Area
                GameObject area = (GameObject)CNetwork.Instantiate(m_area, transform.position.ProjectOnFloor() + Vector3.up * 0.4f, Quaternion.identity);
                area.GetComponent<CCommandHolder>().SetCommandSource(GetComponent<CCommandHolder>().m_commandSource);
            });
        }
    }
}
