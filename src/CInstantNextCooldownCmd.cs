/*
 * Gives the target a status that makes its next cooldown instant, attributed to the source.
 */
using UnityEngine;

public class CInstantNextCooldownCmd : CBaseCmd
{
    public CInstantNextCooldownCmd(CActor source) : base(source) { }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(Source, new CStatusInstantNextCooldown(actor));
    }
}
