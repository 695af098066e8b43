/*
 * Each frame on the owning network peer, an active object finds the passive synergy objects inside
 * a sphere, calls each one's Interact with itself, and raises SYNERGY_TRIGGERED. m_already limits
 * this to one interaction per passive object for this object's lifetime. A one-shot object is
 * destroyed after its first frame of sensing.
 */
using UnityEngine;
using System.Collections.Generic;

public class CActiveSynergyObject: CBaseSynergyObject
{
    public bool m_oneShot = false;
    public CActor m_source = null;
    public float m_sensorRange = 4.0f;
    /// <summary>
    /// Passive objects already triggered; it is never cleared, so a passive object that leaves and
    /// re-enters the sphere is not triggered again.
    /// </summary>
    private List<CPassiveSynergyObject> m_already = new List<CPassiveSynergyObject>();

    void Update()
    {
        if (!enabled)
            return;

        if (CNetwork.IsMine(this))
        {
            Interact(Sense());
            if (m_oneShot)
                CNetwork.Destroy(gameObject);
        }
    }

    private List<CPassiveSynergyObject> Sense()
    {
        List<CPassiveSynergyObject> ret = new List<CPassiveSynergyObject>();

        Collider[] result = Physics.OverlapSphere(transform.position, m_sensorRange);

        for (int i = 0; i < result.Length; i++)
        {
            CPassiveSynergyObject passive = result[i].GetComponent<CPassiveSynergyObject>();
            if (passive)
                ret.Add(passive);
        }

        return ret;
    }

    private void Interact(List<CPassiveSynergyObject> sensedObjects)
    {
        for (int i = 0; i < sensedObjects.Count; i++)
        {
            // An object with two colliders appears twice in the sensed list; the second copy is
            // skipped because the first was just added here.
            if (m_already.Contains(sensedObjects[i]))
                continue;
            sensedObjects[i].Interact(this);
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.SYNERGY_TRIGGERED, this, sensedObjects[i]);
            m_already.Add(sensedObjects[i]);
        }
    }

    public CActor Source
    {
        get { return m_source; }
        set { m_source = value; }
    }
}
