/*
 * Accepting the challenge registers the SUPER_SPAWNER actor modifier with the CDMMain module.
 */
using UnityEngine;

public class CDMChallengeSuperSpawners : CDMChallenge
{
    public override void Accepted()
    {
        CDMMain.GetDMModule<CDMMain>().AddActorModifier(EActorModifiers.SUPER_SPAWNER);
    }

    public override string ToString()
    {
        return "SuperSpawner";
    }
}
