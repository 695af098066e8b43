/*
 * Mini-boss actor whose reported name is "Hippo".
 */
using UnityEngine;

public class CElephantActor : CMiniBossActor
{
    public override string GetActorName()
    {
        return "Hippo";
    }
}
