/*
 * Mini-boss with no behaviour of its own beyond a fixed display name.
 */
using UnityEngine;

public class CMinocowActor : CMiniBossActor
{
    public override string GetActorName()
    {
        return "MinoCow";
    }
}
