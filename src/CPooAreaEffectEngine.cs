/*
 * Plays the summon effect once when the area starts.
 */
using UnityEngine;


[CEffectSlot("OnSummon")]
public class CPooAreaEffectEngine : CBaseEffectEngine
{
    public override void Start()
    {
        base.Start();
        CFxManager.GetInstance().PlayLink(this, "OnSummon");
    }
}
