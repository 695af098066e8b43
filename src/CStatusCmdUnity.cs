/// <summary>
/// Base status component holding the permanent flag; used on its own, it builds a plain status
/// command with that flag.
/// </summary>
public class CStatusCmdUnity : CBaseCmdUnity
{
    public bool m_isPermanent;

    public override CBaseCmd GetCommand(CActor actor)
    {
        return new CStatusCmd(actor, m_isPermanent);
    }
}
