/// <summary>
/// Seven sort fields valued 0 to 6, with HostName first and ServerPing last.
/// </summary>
public enum ERoomSortField
{
    HostName,
    GameMode,
    Area,
    Status,
    Difficulty,
    Players,
    ServerPing
}
