using UnityEngine;

/// <summary>
/// Loses the run after m_timeToLose seconds, e.g. 300 is five minutes.
/// </summary>
public class CDMChallengeTimePreasure : CDMChallenge
{
    public float m_timeToLose = 300f;
    public override void Accepted()
    {
        CallAsync(m_timeToLose, () =>
        {
            CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 999);
        });
    }

    public override string ToString()
    {
        return "TimePressure";
    }
}
