/// <summary>
/// Anything that can hand out an item description.
/// </summary>
public interface IItemDescriptionProvider
{
	IItemDescription GetDescription();
}
