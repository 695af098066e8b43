/*
 * Spawns a trap area at the target given by SetTarget and destroys it after m_duration. Its
 * collision interaction stays off for m_timeToStart seconds while its colour change runs over that
 * same time.
 */
using UnityEngine;

public class CTreantTrapArea : CCooldownSkill2, INeedTarget 
{

    public GameObject m_area;
    public float m_duration = 8.0f;
    public float m_timeToStart = 3.0f;

    private Vector3 m_target;

    protected override void OnDeploy()
    {
        base.OnDeploy();


        GameObject area = CNetwork.Instantiate(m_area, m_target, Quaternion.identity) as GameObject;
        area.GetComponent<CDelayedDestroy>().Activate(m_duration);
        area.GetComponent<CCommandHolder>().SetCommandSource(Actor);
		area.GetComponent<CChangeColorIn>().m_time = m_timeToStart;
        // Turned back on by the delayed call, so the area hits nothing before the colour change
        // ends.
        area.GetComponent<CClockedCollisionInteract>().enabled = false;
        CallAsync(m_timeToStart, delegate
        {
            area.GetComponent<CClockedCollisionInteract>().enabled = true;
        }
        );
    }
	
	public void  SetTarget (Vector3 pos)
	{
		m_target = pos;
	}
	
}
