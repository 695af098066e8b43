/*
 * Drops a networked tower at the cursor and applies the caster's trait to it. GetRadius reports
 * the prefab turret's range, or 0 when the prefab has no turret.
 */
using UnityEngine;

public class CDMSpellBeerTower : CDMSpellCard , IRangedFeedbackCard
{
    public GameObject m_beerTower;
    
    public CDMSpellBeerTower()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject tower = (GameObject)CNetwork.Instantiate(m_beerTower, cursor.transform.position, Quaternion.identity);
        source.ModifyWithTrait(tower);

        
        return true;
    }

    public float GetRadius()
    {
        CAutomaticTurret comp = m_beerTower.GetComponent<CAutomaticTurret>();
        if (comp)
        {
            return comp.m_range;
        }
        return 0f;
    }
}
