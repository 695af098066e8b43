/*
 * Dismounts the source from a ride-actor target; other targets are ignored.
 */
using UnityEngine;

public class CRideOutCmd : CBaseCmd
{
    public CRideOutCmd(CActor source) : base(source) { }

    public override void Execute(CActor actor)
    {
        if (actor is CRideActor)
        {
            CRideActor rideActor = (CRideActor)actor;
            rideActor.RideOut(Source);
        }
    }
}
