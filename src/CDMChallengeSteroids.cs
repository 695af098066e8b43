/*
 * Accepting the challenge registers the STEROIDS actor modifier with the CDMMain module.
 */
using UnityEngine;

public class CDMChallengeSteroids : CDMChallenge
{
    public override void Accepted()
    {
        CDMMain.GetDMModule<CDMMain>().AddActorModifier(EActorModifiers.STEROIDS);
    }

    public override string ToString()
    {
        return "Steroids";
    }
}
