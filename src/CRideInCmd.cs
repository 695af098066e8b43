/*
 * Mounts the target onto the source when the source is a ride actor and the target has a
 * CGPCanRide component. The ride actor takes the rider first, then the rider's component records
 * the ride.
 */
using UnityEngine;


public class CRideInCmd : CBaseCmd
{
    public CRideInCmd(CActor source) : base(source) {}

    public override void Execute(CActor actor)
    {
        CRideActor rideActor = Source as CRideActor;
		if(rideActor != null)
		{
			CGPCanRide cr = actor.GetComponent<CGPCanRide>();
			if (cr != null)
			{
				rideActor.RideIn(actor);
				cr.RideIn(rideActor);
			}
		}
    }
}
