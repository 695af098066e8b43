/*
 * Changes a hero target's gold multiplier by the stored percentage and leaves other actors
 * unchanged.
 */
using UnityEngine;

public class CChangeGoldMultiplierCmd : CBaseCmd {
    public float m_perc;

    public CChangeGoldMultiplierCmd(CActor source, float perc) : base(source)
    {
        m_perc = perc;
    }

    public override void Execute(CActor actor)
    {
        if (actor is CHeroActor)
        {
            ((CHeroActor)actor).ChangeGoldMultiplier(m_perc);
        }
    }
}
