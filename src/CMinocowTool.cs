/*
 * Base for minocow skills that adds the CAST rule to the inherited use check.
 */
using UnityEngine;

public class CMinocowTool : CClockedBrainTool
{
    public override bool CanUse()
    {
        return base.CanUse() && Actor.CanAnd(ERules.CAST);
    }
}
