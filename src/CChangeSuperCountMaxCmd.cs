/*
 * Changes a hero target's maximum super count by m_howMuch; actors that are not heroes are
 * ignored.
 */
using UnityEngine;

public class CChangeSuperCountMaxCmd : CBaseCmd
{
    public int m_howMuch;

    public CChangeSuperCountMaxCmd(CActor source, int howMuch) : base(source)
    {
        m_howMuch = howMuch;
    }

    public override void Execute(CActor actor)
    {
        if (actor is CHeroActor)
        {
            ((CHeroActor)actor).ChangeSuperCountMax(m_howMuch);
        }
    }
}
