/*
 * Elite trait that adds to the actor a CStatusChargedBoltOnHit built from m_chargedBolts and
 * m_numberOfChargedBolts, then sets this description's type to CHAINLIGHTNING.
 */
using UnityEngine;
using System.Collections.Generic;

public class CEliteChargedBolt : CEliteDescription
{
    public int m_numberOfChargedBolts;
    public GameObject m_chargedBolts;

    public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
    {
        actor.AddStatus(new CStatusChargedBoltOnHit(actor, 10000f, m_chargedBolts, m_numberOfChargedBolts, true));
        m_type = EEliteType.CHAINLIGHTNING;
    }
}
