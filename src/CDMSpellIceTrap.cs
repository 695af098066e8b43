/*
 * Places a networked ice trap at the cursor and applies the caster's trait. It arms the trap with
 * a freeze command that lasts m_freezeDuration (2 seconds by default).
 */
using UnityEngine;

public class CDmSpellIceTrap : CDMSpellCard
{
    public GameObject m_iceTrap;
    public float m_freezeDuration = 2f;

    public CDmSpellIceTrap()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject iceTrap = (GameObject)CNetwork.Instantiate(m_iceTrap, cursor.transform.position, Quaternion.identity);
        source.ModifyWithTrait(iceTrap);

		iceTrap.GetComponent<CCommandHolder>().SetCommandSource(source);
        iceTrap.GetComponent<CCommandHolder>().SetCommand(new CDMFreezeCmd(source, m_freezeDuration));

        return true;
    }
}
