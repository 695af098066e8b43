/*
 * A singleton timed status. While in focus, it registers a command converter on the actor that
 * replaces each damage command with an assassin damage command built from the original,
 * m_extraDamage and m_lifeThreshold.
 */
using UnityEngine;

public class CStatusAssassin : CTimeBasedStatus
{
    private float m_extraDamage = 1f;

    private float m_lifeThreshold = 0.5f;

    public CStatusAssassin(CActor actor, float dueTime, bool isPermanent, float extraDamage, float lifeThreshold) : base(actor, dueTime, isPermanent, true)
    {
        this.m_extraDamage = extraDamage;
        this.m_lifeThreshold = lifeThreshold;
    }

    public override float GetPriority()
    {
        return 1f;
    }

    public override void OnEnterFocus()
    {
        this.m_actor.RegisterConverterDelegate(new DConvertCommand(this.AssassinCommand));
    }

    public override void OnExitFocus()
    {
        this.m_actor.RemoveConverterDelegate(new DConvertCommand(this.AssassinCommand));
    }

    /// <summary>
    /// Non-damage commands pass through unchanged, and the replacement keeps the original command's
    /// source.
    /// </summary>
    private CBaseCmd AssassinCommand(CBaseCmd oldCmd)
    {
        if (oldCmd is CDamageCmd)
        {
            return new CAssassinDamageCmd(oldCmd.Source, (CDamageCmd)oldCmd, this.m_extraDamage, this.m_lifeThreshold);
        }
        return oldCmd;
    }
}
