/*
 * Places a networked monster teleport trap at the cursor and applies the caster's trait; the cast
 * always succeeds.
 */
using UnityEngine;

public class CDmSpellMonsterTeleportTrap : CDMSpellCard
{
    public GameObject m_monsterTeleportTrap;

    public CDmSpellMonsterTeleportTrap()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
		GameObject trap = (GameObject)CNetwork.Instantiate(m_monsterTeleportTrap, cursor.transform.position, Quaternion.identity);
        source.ModifyWithTrait(trap);

        return true;
    }
}
