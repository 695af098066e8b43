/*
 * Reparents and orients this object identically on every peer. Each public setter sends a buffered
 * network call to a matching protected RPC, so peers that join later replay it. Every RPC assigns
 * the parent first, so local position and rotation set afterwards are measured relative to the new
 * parent.
 */
using UnityEngine;

/// <summary>
/// 	Anexa um objeto a outro
/// </summary>
public class CSetParentComponent : CCriticalComponent {

    public void SetParent( GameObject parent ) {
        CNetwork.Call("RPCSetParent", this, RPCMode.AllBuffered, new object[] { parent });
    }

    public void SetForward( Vector3 forward ) {
        CNetwork.Call("RPCSetForward", this, RPCMode.AllBuffered, new object[] { forward });
    }

    public void SetParentAndForward( GameObject parent, Vector3 forward ) {
        CNetwork.Call("RPCSetParentAndForward", this, RPCMode.AllBuffered, new object[] { parent, forward });
    }

    public void SetParentAndForwardAndZeroPosition( GameObject parent, Vector3 forward )
    {
        CNetwork.Call("RPCSetParentAndForwardAndZeroPosition", this, RPCMode.AllBuffered, new object[] { parent, forward });
    }

    public void SetParentProjector( GameObject parent ) {
        CNetwork.Call("RPCSetParentProjector", this, RPCMode.AllBuffered, new object[] { parent });
    }

    public void SetParentAndZeroPositionRotation( GameObject parent )
    {
        CallAll<GameObject>(RPCSetParentAndZeroPositionRotation, parent);
    }

    [CriticalRPC]
    protected void RPCSetParentAndZeroPositionRotation( GameObject parent )
    {
        transform.parent = parent.transform;
        // Zeroing the local values after reparenting snaps the object onto the parent's pivot and
        // orientation.
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
    }

    [CriticalRPC]
    protected void RPCSetParentAndForward( GameObject parent, Vector3 forward ) {
        transform.parent = parent.transform;
        // forward is a world-space direction, so the result does not depend on the parent's
        // rotation.
        transform.forward = forward;
    }

    [CriticalRPC]
    protected void RPCSetParentAndForwardAndZeroPosition( GameObject parent, Vector3 forward ) {
        transform.parent = parent.transform;
        transform.forward = forward;
        // The local position is reset only after parenting, so the object lands on the new
        // parent's pivot.
        transform.localPosition = Vector3.zero;
    }

    [CriticalRPC]
    protected void RPCSetParentProjector( GameObject parent ) {
        transform.parent = parent.transform;
        // The offset runs along the parent's local up by its world y scale plus 15; a world y
        // scale of 2 gives 17 local units.
        transform.localPosition = Vector3.up * ( parent.transform.lossyScale.y + 15 );
        // The object's forward points down the parent's up axis, and its up follows the parent's
        // forward.
        transform.rotation = Quaternion.LookRotation( -parent.transform.up, parent.transform.forward );
    }

    [CriticalRPC]
    protected void RPCSetParent( GameObject parent ) {
        transform.parent = parent.transform;
    }

    [CriticalRPC]
    protected void RPCSetForward( Vector3 forward ) {
        transform.forward = forward;
    }



}
