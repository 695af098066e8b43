/// <summary>
/// Builds an ice-cube command with the configured lifetime for the given actor.
/// </summary>
public class CIceCubeCmdUnity : CBaseCmdUnity
{
	public float m_lifetime;
	public override CBaseCmd GetCommand(CActor actor)
	{
		return new CIceCubeCmd(actor, m_lifetime);
	}
}
