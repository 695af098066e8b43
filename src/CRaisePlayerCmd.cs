/*
 * Revives a dead hero with m_life, first clearing its being-raised flag and marking the revive as
 * a raise; living targets and non-hero targets are unaffected.
 */
using UnityEngine;

public class CRaisePlayerCmd : CBaseCmd
{

    public int m_life;

    public CRaisePlayerCmd(CActor source, int life) : base(source)
    {
        m_life = life;
    }

    public override void Execute(CActor actor)
    {
        if (actor is CHeroActor && actor.IsDead())
        {
            ((CHeroActor)actor).SetBeignRaised(false);
            actor.ExternalExecute(new CReviveCmd(Source, m_life, true));
        }
    }
}
