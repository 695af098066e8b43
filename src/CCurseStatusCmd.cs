/*
 * Puts a non-permanent curse status on the target, built from m_duration and the armor reduction
 * and attributed to the source actor.
 */
using UnityEngine;

public class CCurseStatusCmd : CBaseCmd
{
    public float m_duration;
    public float m_armorReduction;

    public CCurseStatusCmd(CActor source, float duration, float armorReduction) : base(source)
    {
        m_duration = duration;
        m_armorReduction = armorReduction;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(Source, new CStatusCurse(actor, m_duration, m_armorReduction, false));
    }
}
