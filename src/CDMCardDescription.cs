/// <summary>
/// Describes a card item, adding its card category to the id, type, cost, initial flag and bundle
/// that the base keeps.
/// </summary>
public class CDMCardDescription : CDMItemDescription
{
    public CDMCardDescription(string id, EEquipmentType type, int cost, bool initial, IItemBundle bundle, ECardType cardType)
        : base(id, type, cost, initial, bundle)
    {
        CardType = cardType;
    }

    public ECardType CardType { get; private set; }
}
