/// <summary>
/// Builds a sheep-turret reload command, passing it the given actor.
/// </summary>
public class CReloadSheepTurretCmdUnity : CBaseCmdUnity
{
    public override CBaseCmd GetCommand(CActor actor)
    {
        return new CReloadSheepTurretCmd(actor);
    }
}
