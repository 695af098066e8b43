/// <summary>
/// A parameterless call that is sent over the network by its method and target.
/// </summary>
public delegate void DNetworkedDelegate();
