/*
 * Interacts with one actor, then destroys itself over the network and always reports success.
 */
using UnityEngine;

public class CInteractOnTarget : CInteractionMode
{
    public override bool Interact(CActor actor)
    {
        base.Interact(actor);
        CNetwork.Destroy(gameObject);
        return true;
    }
}
