/// <summary>
/// Builds a wind command along the parent transform's forward, so the component needs a parent.
/// </summary>
public class CWindZoneCmdUnity : CStatusCmdUnity
{
	public float m_dueTime;
	public float m_power;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CWindZoneCmd(actor, m_isPermanent, m_dueTime, base.transform.parent.forward, m_power);
	}
}
