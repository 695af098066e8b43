using UnityEngine;

/// <summary>
/// Each sheep death spends one party ticket; the anonymous callback can't be unregistered.
/// </summary>
public class CDMChallengeWrathSheep : CDMChallenge
{
    public override void Accepted()
    {
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.SHEEP_DEATH, delegate(EInteractiveGameEvent id, CActor source, CActor target, object[] data)
        {
            CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 1);
		});
    }

    public override string ToString()
    {
        return "WrathSheep";
    }
}
