/// <summary>
/// Marks a command made of other commands.
/// </summary>
public interface ICompositeCmd
{
}
