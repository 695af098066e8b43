/// <summary>
/// Base for components that build a command for a given actor on request.
/// </summary>
public abstract class CBaseCmdUnity : CCriticalComponent
{
	public abstract CBaseCmd GetCommand(CActor actor);
}
