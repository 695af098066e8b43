/*
 * Command that asks the target actor to remove its CStatusSlow status, passing this command's
 * source actor.
 */
using UnityEngine;

public class CClearSlowCmd : CBaseCmd
{
    public CClearSlowCmd(CActor source) : base(source)
    {

    }

    public CClearSlowCmd(CActor source,CBaseCmd parent) : base(source)
    {

    }

    public override void Execute(CActor actor)
    {
        actor.RemoveStatus<CStatusSlow>(this.Source);
    }
}
