/// <summary>
/// Abstract base shared by the card, commander, trait and possession-ability descriptions; it
/// forwards every argument unchanged.
/// </summary>
public abstract class CDMItemDescription : CItemDescriptionAdapter
{
    public CDMItemDescription(string id, EEquipmentType type, int cost, bool initial, IItemBundle bundle)
        : base(id, type, cost, initial, bundle)
    {
    }
}
