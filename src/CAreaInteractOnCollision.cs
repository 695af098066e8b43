/*
 * Acts as a one-shot area blast. A trigger contact with an object on m_explodeOnLayer calls
 * ForceInteract, which interacts with actors in a sphere around the floor-projected position, up
 * to m_maxHits of them. It then fires INTERACTION_LAST_HIT and removes the object over the
 * network. ForceInteract is public, so callers can also set off the blast directly.
 */
using System.Collections.Generic;
using UnityEngine;

public class CAreaInteractOnCollision : CInteractionMode
{
    public LayerMask m_explodeOnLayer;
    public bool m_yettinXunxo = false;

    public float m_radius = 8;

    private void OnTriggerEnter(Collider p_col)
    {
        if (!CUnityUtils.CompatibleLayer(p_col.gameObject.layer, m_explodeOnLayer))
        {
            return;
        }
        if (gameObject != null)
        {
            ForceInteract();
        }
    }

    public void ForceInteract()
    {
        Collider[] cols = Physics.OverlapSphere(CUnityUtils.ProjectOnFloor(transform.position), m_radius, m_interactLayers.value);
        // Seeded with this object's own actor so the blast never hits its source, and then used to
        // skip further colliders of an object already hit.
        List<GameObject> attacked = new List<GameObject>();
        CActor parent = GetComponent<CActor>();
        if (parent != null)
        {
            attacked.Add(parent.gameObject);
        }
        int hits = 0;
        foreach (Collider c in cols)
        {
            CActor act = c.GetComponent<CActor>();
            if (act && !attacked.Contains(c.gameObject) && base.Interact(act))
            {
                attacked.Add(c.gameObject);
                hits++;
            }
            if (hits >= m_maxHits) break;
        }
        // With m_yettinXunxo set, only the owning instance fires the event and destroys the
        // object; otherwise every instance deactivates itself and calls CNetwork.Destroy.
        if (m_yettinXunxo)
        {
            if (CNetwork.IsMine(this))
            {
				if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_LAST_HIT,collider);
                CNetwork.Destroy(gameObject);
            }
        }
        else
        {
			if(EventEngine)EventEngine.TriggerEvent(EEvents.INTERACTION_LAST_HIT,collider);
            gameObject.SetActiveRecursively(false);
            CNetwork.Destroy(gameObject);
        }
    }
}
