/*
 * The owner sends a buffered RPC so each client, late joiners included, picks a local summon
 * effect. Every instance plays the darkness sound itself. The RPC shows the DM version on a server
 * in DM mode and the players' version anywhere else, and the stored effect is stopped on disable.
 */
using UnityEngine;

[CEffectSlot("OnDMSummon")]
[CEffectSlot("OnPlayersSummon")]
public class CObfuscationEffectEngine : CBaseEffectEngine
{
    CFxOffset m_fx;
    public override void Start()
    {
        base.Start();

        if (CNetwork.IsMine(this))
        {
            CNetwork.Call("SummonFXRPC", this, RPCMode.AllBuffered);
        }

        PlaySound("Sounds/DM/Spells/Darkness");

    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (Application.isPlaying && m_fx != null)
            m_fx.Stop();
    }

    [CriticalRPC]
    protected void SummonFXRPC()
    {
        if (CNetwork.IsServer() && CGameDirector.GetInstance().IsDMMode())
        {
            m_fx = CFxManager.GetInstance().PlayLink(this, "OnDMSummon", EFxControl.LocalOnly);
        }
        else
        {
            m_fx = CFxManager.GetInstance().PlayLink(this, "OnPlayersSummon", EFxControl.LocalOnly);
        }
    }
}
