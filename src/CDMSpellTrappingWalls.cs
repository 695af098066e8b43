/*
 * Spell card that network-instantiates the wall prefab on the floor under the cursor and lets the
 * caster apply its traits to the new object.
 */
using UnityEngine;

public class CDMSpellTrappingWalls : CDMSpellCard {
    public  GameObject m_wallPrefab;

	public override bool Use (CDMActor source, CDMCursor cursor) {
        GameObject trap = (GameObject)CNetwork.Instantiate(m_wallPrefab, CUnityUtils.ProjectOnFloor(cursor.transform.position), Quaternion.identity);

        source.ModifyWithTrait(trap);

        return true;
	}
}
