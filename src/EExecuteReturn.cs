/// <summary>
/// Three outcomes an execute step can return: CONTINUE, STOP, or MORPH.
/// </summary>
public enum EExecuteReturn
{
	CONTINUE,
	STOP,
	MORPH
};
