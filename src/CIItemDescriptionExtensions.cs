/// <summary>
/// Reports whether an item description has a real bundle; a bundle whose string form is empty, or
/// that equals the repository's no-bundle value, counts as none.
/// </summary>
public static class CIItemDescriptionExtensions
{
    public static bool HasBundle(this IItemDescription itemDescription)
    {
        if (itemDescription.Bundle.ToString() == string.Empty)
        {
            return false;
        }

        return !itemDescription.Bundle.Equals(CIGSOffersRepository.GetInstance().ItemBundleRepository.NO_BUNDLE);
    }
}
