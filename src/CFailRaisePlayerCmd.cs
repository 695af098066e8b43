/*
 * Clears the being-raised flag on a hero target that is still dead; living targets and non-hero
 * targets are ignored.
 */
using UnityEngine;

public class CFailRaisePlayerCmd : CBaseCmd
{
    public CFailRaisePlayerCmd(CActor source) : base(source) { }

    public override void Execute(CActor actor)
    {
        if (actor is CHeroActor && actor.IsDead())
        {
            ((CHeroActor)actor).SetBeignRaised(false);
        }
    }
}
