/// <summary>
/// Back-end component type adding nothing to CCriticalComponent; CAsyncController derives from it.
/// </summary>
public class CBackEndComponent : CCriticalComponent
{ }
