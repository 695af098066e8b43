/*
 * While the challenge is accepted, every PLAYER_REVIVE event calls the party system's SpendTicket
 * with 999, whichever actor it involves; Forfeit removes the subscription.
 */
using UnityEngine;

public class CDMChallengeNoMercy : CDMChallenge
{
    public override void Accepted()
    {
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_REVIVE, LoseOnDeath);
    }

    public override void Forfeit()
    {
        CGameEventEngine.GetInstance().UnregisterCallback(EInteractiveGameEvent.PLAYER_REVIVE, LoseOnDeath);
    }

    void LoseOnDeath(EInteractiveGameEvent id, CActor source, CActor target, object[] data)
    {
        CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 999);
    }
    public override string ToString()
    {
        return "NoMercy";
    }
}
