/*
 * Accepting the challenge registers the HIGH_STAKES actor modifier with the CDMMain module.
 */
using UnityEngine;

public class CDMChallengeHighStakes : CDMChallenge
{
    public float m_highStakesFactor = 3f;
    public override void Accepted()
    {
        CDMMain.GetDMModule<CDMMain>().AddActorModifier(EActorModifiers.HIGH_STAKES);
    }

    public override string ToString()
    {
        return "HighStakes";
    }
}
