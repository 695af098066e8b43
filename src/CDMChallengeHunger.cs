/*
 * Accepting lowers the drop system's base small and big health rates by 10 each, so a rate of 30
 * becomes 20.
 */
using UnityEngine;

public class CDMChallengeHunger : CDMChallenge
{
    public override void Accepted()
    {
        CDMMain.GetDMModule<CDMDropSystem>().m_baseSmallHealthRate -= 10;
        CDMMain.GetDMModule<CDMDropSystem>().m_baseBigHealthRate -= 10;
    }

    public override string ToString()
    {
        return "Hunger";
    }
}
