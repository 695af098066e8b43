/*
 * On acceptance sends m_raiseGlobalSpeedMultiplier, 3 by default, as an AllBuffered RPC so later
 * joiners get it too, and each receiver hands it to the director's SetRaiseGlobalSpeedMultiplier.
 */
using UnityEngine;

public class CDMChallengeCursedGround : CDMChallenge
{
    public override void Accepted()
    {
        CNetwork.Call("RPCSetReviveTime", this, RPCMode.AllBuffered, m_raiseGlobalSpeedMultiplier);
    }

    [CriticalRPC]
    protected void RPCSetReviveTime(float t)
    {
        CGameDirector.GetInstance().SetRaiseGlobalSpeedMultiplier(t);
    }

    public override string ToString()
    {
        return "CursedGrounds";
    }

    public float m_raiseGlobalSpeedMultiplier = 3f;
}
