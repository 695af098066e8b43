/*
 * Spawns a mana mimic on the floor facing the cursor's forward and sets the mana it grants (2 by
 * default).
 */
using UnityEngine;

public class CDmSpellManaMimic : CDMSpellCard
{
    public GameObject m_manaMimicPrefab;
    public int m_manaGain = 2;

    public CDmSpellManaMimic() {}

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject spawnedMimic = (GameObject)CNetwork.Instantiate(m_manaMimicPrefab, cursor.transform.position.ProjectOnFloor(), Quaternion.LookRotation(cursor.transform.forward));
        spawnedMimic.GetComponent<CChestManaMimicActor>().ManaGain = m_manaGain;
        return true;
    }
}
