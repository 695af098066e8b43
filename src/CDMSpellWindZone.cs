/*
 * Spell card that network-instantiates a wind zone at the cursor, applies the caster's traits to
 * it, and then points it along the cursor's forward direction.
 */
using UnityEngine;

public class CDMSpellWindZone : CDMSpellCard {
    public GameObject m_windZonePrefab = null;
    
    public override bool Use(CDMActor source, CDMCursor cursor) {

        GameObject objWind = (GameObject)CNetwork.Instantiate(m_windZonePrefab, cursor.transform.position, Quaternion.identity);

        source.ModifyWithTrait(objWind);

        objWind.GetComponent<CSetParentComponent>().SetForward(cursor.transform.forward);

        return true;
    }
}
