/*
 * Reloads a sheep-turret target and, only when the reload succeeds, destroys the source's object
 * over the network.
 */
using UnityEngine;

public class CReloadSheepTurretCmd : CBaseCmd {
    public CReloadSheepTurretCmd(CActor source) : base(source) { }

    public override void Execute(CActor actor)
    {
        CSheepTurretActor sheepTurret = actor as CSheepTurretActor;

        if (sheepTurret && sheepTurret.Reload())
        {
            CNetwork.Destroy(Source.gameObject);
        }
    }
}
