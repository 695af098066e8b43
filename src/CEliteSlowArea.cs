/*
 * Attaches a networked slow area to the elite actor. Every command holder on the area uses the
 * actor as its source. The area is destroyed when the actor's life reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEliteSlowArea : CEliteDescription
{
	public GameObject m_slowArea;

	public CEliteSlowArea()
	{
	}

    public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
    {
        GameObject area = (GameObject)CNetwork.Instantiate(m_slowArea, actor.transform.position + Vector3.up, Quaternion.identity);
        m_type = EEliteType.SLOW_AREA;
        area.GetComponent<CDelayedDestroy>().m_time = 100000f;
        // Every CCommandHolder on the area is covered, not only the first one.
        CCommandHolder[] components = area.GetComponents<CCommandHolder>();
        for (int i = 0; i < components.Length; i++)
        {
            components[i].SetCommandSource(actor);
        }
        area.transform.parent = actor.transform;
        actor.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate (EEvents id, object data)
        {
            CNetwork.Destroy(area);
        });
        // Broadcasts the parenting that is set locally above, so every peer attaches the area to
        // the actor.
        CNetwork.Call("SetParent", this, RPCMode.AllBuffered, new object[]
        {
            actor.gameObject,
            area
        });
    }
}
