/*
 * Command that asks the target actor to remove its CStatusCooldownChange status, passing this
 * command's source; both constructors set only the source.
 */
using UnityEngine;
public class CClearCooldownStatusCmd : CBaseCmd
{
    public CClearCooldownStatusCmd(CActor source) : base(source)
    {

    }

    public CClearCooldownStatusCmd(CActor source,CBaseCmd parent) : base(source)
    {

    }

    public override void Execute(CActor actor)
    {
        actor.RemoveStatus<CStatusCooldownChange>(this.Source);
    }
}
