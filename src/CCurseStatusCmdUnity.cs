/// <summary>
/// Builds a curse command from the configured duration and armor reduction for the actor.
/// </summary>
public class CCurseStatusCmdUnity : CBaseCmdUnity
{
	public float m_duration;
	public float m_armorReduction;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CCurseStatusCmd(actor, m_duration, m_armorReduction);
	}
}
