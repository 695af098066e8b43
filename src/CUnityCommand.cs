/// <summary>
/// Returns its one stored command instance after setting its source, so every caller shares that
/// instance.
/// </summary>
public class CUnityCommand : CCriticalComponent {
	
	public CBaseCmd m_command;
    public int asdf = 1;

	public CBaseCmd GetCommand(CActor source)
	{
		CBaseCmd cmd = m_command;
		cmd.Source = source;
		
		return cmd;
	}
}
