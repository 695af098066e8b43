/// <summary>
/// Describes an item that grants a possession ability, kept as a read-only value. Its constructor
/// takes initial before cost and swaps them into the base's order.
/// </summary>
public class CDMPossessAbilityDescription : CDMItemDescription
{
    private EDMPossessionAbilities m_possessAbility;

    public CDMPossessAbilityDescription(string id, EEquipmentType type, bool initial, int cost, IItemBundle bundle, EDMPossessionAbilities possessAbility)
        : base(id, type, cost, initial, bundle)
    {
        m_possessAbility = possessAbility;
    }

    public EDMPossessionAbilities PossessAbility
    {
        get { return m_possessAbility; }
    }
}
