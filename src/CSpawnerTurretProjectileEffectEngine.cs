/*
 * Effect engine for turret projectiles that plays networked effects. OnVanish plays when a
 * straight-line move hits a wall or ends. OnFloorHit plays when the projectile enters a
 * Floor-layer trigger, after which the owning instance destroys it.
 */
using UnityEngine;

[CEffectSlot("OnVanish")]    
[CEffectSlot("OnFloorHit")]
public class CSpawnerTurretProjectileEffectEngine : CBaseEffectEngine {
    public const string FX_ON_HIT_FLOOR = "OnFloorHit";
    public const string FX_ON_VANISH    = "OnVanish";


	// Use this for initialization
	public override void Start () {
        base.Start();

        // A wall hit and the end of the travel distance both play the same vanish effect.
        EventEngine.RegisterCallback(EEvents.STRAIGHT_LINE_WALL_HIT, Vanish);
        EventEngine.RegisterCallback(EEvents.STRAIGHT_LINE_MOVE_END, Vanish);
    }

    private void FloorHit(EEvents id, object data)
    {
        PlayLink(FX_ON_HIT_FLOOR, EFxControl.Networked);
    }

    private void Vanish(EEvents id, object data)
    {
        PlayLink(FX_ON_VANISH, EFxControl.Networked);
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.layer == LayerMask.NameToLayer("Floor"))
        {
            PlayLink(FX_ON_HIT_FLOOR, EFxControl.Networked);
            // The effect plays on whichever copy detects the floor, but only the network owner
            // destroys the object.
            if(CNetwork.IsMine(networkView))
            {
                CNetwork.Destroy(gameObject);
            }
        }
    }
}
