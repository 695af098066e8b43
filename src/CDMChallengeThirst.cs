/*
 * Accepting lowers the drop system's base super rate by 10, so 25 becomes 15.
 */
using UnityEngine;

public class CDMChallengeThirst : CDMChallenge
{
    public override void Accepted()
    {
        CDMMain.GetDMModule<CDMDropSystem>().m_baseSuperRate -= 10;
    }

    public override string ToString()
    {
        return "Thirst";
    }
}
