/*
 * Ride actor that grants riders invulnerable status when they ride in and removes it when they
 * ride out.
 */
using UnityEngine;

public class CSelfishDenActor : CRideActor {
    public override void OnRideOut(CActor rider) {
        rider.ExternalExecute(new CRemoveInvunerableStatusCmd(this));
    }
    
    public override void OnRideIn(CActor rider) {
        rider.ExternalExecute(new CInvulnerableStatusCmd(this, 100, true));
    }
}
