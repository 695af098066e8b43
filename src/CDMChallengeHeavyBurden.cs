/*
 * While the challenge is accepted, an RPC makes every peer set the global K_MAX_ROLLS_BEFORE_TIRED
 * to 0; Forfeit sends back the value that Accepted saved.
 */
using UnityEngine;

public class CDMChallengeHeavyBurden : CDMChallenge
{
    private int m_lastValue;
    public override void Accepted()
    {
        // Saved before the RPC zeroes it, so a Forfeit with no prior Accepted sends the field's
        // default of 0.
        m_lastValue = CGlobalDesignVariables.K_MAX_ROLLS_BEFORE_TIRED;
        CNetwork.Call("RPCCDMChallengeHeavyBurden", this, RPCMode.All, 0);
    }
    public override void Forfeit()
    {
        CNetwork.Call("RPCCDMChallengeHeavyBurden", this, RPCMode.All, m_lastValue);
    }

    [CriticalRPC]
    protected void RPCCDMChallengeHeavyBurden(int val)
    {
        CGlobalDesignVariables.K_MAX_ROLLS_BEFORE_TIRED = val;
    }

    public override string ToString()
    {
        return "HeavyBurden";
    }
}
