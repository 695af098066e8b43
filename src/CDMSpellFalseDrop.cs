/*
 * Spawns the false-drop prefab on the floor below the cursor; this cast always succeeds.
 */
using UnityEngine;

public class CDMSpellFalseDrop : CDMSpellCard
{
    public GameObject m_falseDropPrefab;

    public CDMSpellFalseDrop()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject loot = (GameObject)CNetwork.Instantiate(m_falseDropPrefab, cursor.transform.position.ProjectOnFloor(), Quaternion.identity);
        return true;
    }
}
