/*
 * Places a networked curse trap at the cursor and applies the caster's trait. It then arms the
 * trap with a curse command carrying the caster as source, plus the duration and power.
 */
using UnityEngine;

public class CDmSpellCurseTrap : CDMSpellCard
{
    public GameObject m_curseTrap;
    public float m_curseDuration = 2f;
    public float m_cursePower = 0.4f;

    public CDmSpellCurseTrap()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject curseTrap = (GameObject)CNetwork.Instantiate(m_curseTrap, cursor.transform.position, Quaternion.identity);
        source.ModifyWithTrait(curseTrap);

        curseTrap.GetComponent<CCommandHolder>().SetCommandSource(source);
        // Defaults are a 2-second duration and a power of 0.4; the trap holds this command to run
        // later.
        curseTrap.GetComponent<CCommandHolder>().SetCommand(new CCurseStatusCmd(source, m_curseDuration, m_cursePower));

        return true;
    }
}
