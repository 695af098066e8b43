/*
 * Command that, when executed against an actor, calls that actor's Freeze method.
 */
using UnityEngine;

public class CActorFreezeCmd : CBaseCmd {

    public CActorFreezeCmd(CActor source) : base(source)
    {
    }

    public override void Execute(CActor actor)
    {
        actor.Freeze();
    }


}
