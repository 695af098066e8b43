/// <summary>
/// Called with the found server's IPv4 address, or null when no server answered.
/// </summary>
public delegate void DServerFoundCallback(byte[] ip);
