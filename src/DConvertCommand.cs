/// <summary>
/// Turns a command into the one that is executed instead.
/// </summary>
public delegate CBaseCmd DConvertCommand(CBaseCmd command);
