/// <summary>
/// Builds an armor-change command with the configured extra armor for the given actor.
/// </summary>
public class CChangeArmorCmdUnity : CBaseCmdUnity
{
	public float m_extraArmor;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CChangeArmorCmd(actor, m_extraArmor);
	}
}
