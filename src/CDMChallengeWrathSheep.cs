using UnityEngine;

/// <summary>
/// Each sheep death spends one party ticket until the challenge is forfeited.
/// </summary>
public class CDMChallengeWrathSheep : CDMChallenge
{
    public override void Accepted()
    {
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.SHEEP_DEATH, SpendTicket);
    }

    public override void Forfeit()
    {
        CGameEventEngine.GetInstance().UnregisterCallback(EInteractiveGameEvent.SHEEP_DEATH, SpendTicket);
    }

    void SpendTicket(EInteractiveGameEvent id, CActor source, CActor target, object[] data)
    {
        CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 1);
    }

    public override string ToString()
    {
        return "WrathSheep";
    }
}
