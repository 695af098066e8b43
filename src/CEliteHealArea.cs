/*
 * Attaches a networked heal area to the elite actor, with the actor set as its command source. The
 * area follows the actor and is destroyed when the actor's life reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEliteHealArea : CEliteDescription
{
	public GameObject m_healArea;

	public CEliteHealArea()
	{
	}

    public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
    {
        GameObject area = (GameObject)CNetwork.Instantiate(m_healArea, actor.transform.position + Vector3.up, Quaternion.identity);
        m_type = EEliteType.HEAL;
        // The large timer keeps the area in place until the zero-life callback destroys it.
        area.GetComponent<CDelayedDestroy>().m_time = 100000f;
        area.GetComponent<CCommandHolder>().SetCommandSource(actor);
        area.transform.parent = actor.transform;
        // Keeps the area's clocked collisions from acting on its own owner.
        area.GetComponent<CClockedCollisionInteract>().AddIgnoredObject(actor.gameObject);
        actor.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate (EEvents id, object data)
        {
            CNetwork.Destroy(area);
        });
        // Parenting is set locally above and then broadcast, so peers attach the area to the actor
        // as well.
        CNetwork.Call("SetParent", this, RPCMode.AllBuffered, new object[]
        {
            actor.gameObject,
            area
        });
    }
}
