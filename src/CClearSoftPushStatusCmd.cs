/*
 * Command that asks the target actor to remove its CStatusSoftPush status, passing this command's
 * source actor along.
 */
using UnityEngine;

public class CClearSoftPushStatusCmd : CBaseCmd
{
    public CClearSoftPushStatusCmd(CActor source) : base(source)
    {

    }

    public CClearSoftPushStatusCmd(CActor source,CBaseCmd parent) : base(source)
    {

    }

    public override void Execute(CActor actor)
    {
        actor.RemoveStatus<CStatusSoftPush>(this.Source);
    }
}
