/*
 * Changes a hero target's super count by m_charges, which may be negative; actors that are not
 * heroes are ignored.
 */
using UnityEngine;

public class CChangeSuperCountCmd : CBaseCmd
{
    public int m_charges;

    public CChangeSuperCountCmd(CActor source, int charges) : base(source)
    {
        m_charges = charges;
    }

    public override void Execute(CActor actor)
    {
        if (actor is CHeroActor)
        {
            ((CHeroActor)actor).ChangeSuperCount(m_charges);
        }
    }
}
