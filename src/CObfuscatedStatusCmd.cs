/*
 * Toggles a status on the target: with m_toggle true it adds the status for the source, and with
 * it false it removes that status type. The base flag is always permanent.
 */
using UnityEngine;

public class CObfuscatedStatusCmd : CStatusCmd
{
    public bool m_toggle;

    public CObfuscatedStatusCmd(CActor source, bool p_toggle) : base(source, true)
    {
        m_toggle = p_toggle;
    }

    public override void Execute(CActor actor)
    {
        if (m_toggle)
        {
            actor.AddStatus(Source, new CStatusObfuscated(actor));
        }
        else
        {
            actor.RemoveStatus<CStatusObfuscated>(Source);
        }
    }
}
