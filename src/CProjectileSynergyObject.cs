/*
 * At Start, takes its source actor from its command holder's command; without either, the source
 * stays null.
 */
using UnityEngine;

public class CProjectileSynergyObject : CActiveSynergyObject
{
    void Start()
    {
        CCommandHolder holder = GetComponent<CCommandHolder>();
        if (!holder)
            return;
        CBaseCmd cmd = holder.GetCommand();
        if (cmd == null)
            return;
        Source = cmd.m_source;
    }
}
