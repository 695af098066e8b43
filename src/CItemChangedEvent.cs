/// <summary>
/// Carries the item name and slot for a changed piece of equipment.
/// </summary>
public class CItemChangedEvent : CEvent
{
    public string m_itemName;
    public EEquipmentType m_type;

    public CItemChangedEvent(CWidget sender, string itemName, EEquipmentType type)
        : base(sender)
    {
        m_itemName = itemName;
        m_type = type;
    }
}
