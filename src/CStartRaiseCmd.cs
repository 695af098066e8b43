/*
 * Raise step between heroes: with m_work set, the target hero's raise target becomes the source,
 * which must be a CHeroActor for the cast; otherwise the target is unfrozen. Non-hero targets are
 * ignored.
 */
using UnityEngine;

public class CStartRaiseCmd : CBaseCmd
{
    public bool m_work;

    public CStartRaiseCmd(CActor source, bool work) : base(source)
    {
        m_work = work;
    }

    public override void Execute(CActor actor)
    {
        if (!(actor is CHeroActor))
            return;

        if (m_work)
        {
            ((CHeroActor)actor).SetRaiseTarget((CHeroActor)Source);
        }
        else
        {
            actor.Unfreeze();
        }
    }
}
