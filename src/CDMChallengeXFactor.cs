/*
 * Accepting the challenge registers the X_FACTOR actor modifier with the CDMMain module.
 */
using UnityEngine;

public class CDMChallengeXFactor : CDMChallenge
{
    public override void Accepted()
    {
        CDMMain.GetDMModule<CDMMain>().AddActorModifier(EActorModifiers.X_FACTOR);
    }

    public override string ToString()
    {
        return "XFactor";
    }
}
