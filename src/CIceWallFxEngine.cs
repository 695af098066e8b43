/*
 * Plays the ice wall effect on this object at start.
 */
using UnityEngine;

public class CIceWallFxEngine : CBaseEffectEngine 
{

    public override void Start()
    {
        base.Start();
        CFxManager.StaticPlay("Players/Mage/iceWall", gameObject);
    }
}
