/*
 * Plays the networked summon effect once when the area starts.
 */
using UnityEngine;

[CEffectSlot("OnSummon")]
public class CMilkAreaEffectEngine : CBaseEffectEngine
{
    public override void Start()
    {
        base.Start();
        CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);
    }
}
