/// <summary>
/// Decides how a command is executed for a status class.
/// </summary>
public delegate EExecuteReturn DFilterExecute(CBaseCmd command);
