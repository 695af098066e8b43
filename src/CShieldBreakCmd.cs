/*
 * Breaks the target's shield if it has one and it is up, giving the source and Origin to the
 * break.
 */
using UnityEngine;

public class CShieldBreakCmd : CBaseCmd
{
    public CShieldBreakCmd(CActor source) : base(source) { }

    public override void Execute(CActor actor)
    {
        CGPShield shield = actor.GetComponent<CGPShield>();

        if (shield != null && shield.IsShielded())
        {
            shield.BreakShield(Source, Origin);
        }
    }
}
