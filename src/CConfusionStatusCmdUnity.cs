/// <summary>
/// Builds a confusion command with the configured time, always passing false beside it.
/// </summary>
public class CConfusionStatusCmdUnity : CBaseCmdUnity
{
	public float m_confusionTime;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CConfusionStatusCmd(actor, false, m_confusionTime);
	}
}
