using UnityEngine;

/// <summary>
/// Loses the run after m_timeToLose seconds, e.g. 300 is five minutes, unless the challenge is
/// forfeited first.
/// </summary>
public class CDMChallengeTimePreasure : CDMChallenge
{
    public float m_timeToLose = 300f;
    private CAsyncOpBundle m_timer;
    public override void Accepted()
    {
        m_timer = CallAsync(m_timeToLose, () =>
        {
            CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 999);
        });
    }

    public override void Forfeit()
    {
        m_timer.Cancel();
    }

    public override string ToString()
    {
        return "TimePressure";
    }
}
