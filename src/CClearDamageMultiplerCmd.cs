/*
 * Command that asks the target actor to remove its CStatusDamageMultipler status, passing this
 * command's source; both constructors set only the source.
 */
using UnityEngine;

public class CClearDamageMultiplerCmd : CBaseCmd
{
    public CClearDamageMultiplerCmd(CActor source) : base(source)
    {

    }

    public CClearDamageMultiplerCmd(CActor source,CBaseCmd parent) : base(source)
    {

    }

    public override void Execute(CActor actor)
    {
        actor.RemoveStatus<CStatusDamageMultipler>(this.Source);
    }
}
