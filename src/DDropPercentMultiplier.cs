/// <summary>
/// Gives the multiplier applied to a drop type's chance.
/// </summary>
public delegate float DDropPercentMultiplier();
