/// <summary>
/// Describes a trait item with a read-only trait value; the initial and cost arguments are swapped
/// into the base constructor's order.
/// </summary>
public class CDMTraitItemDescription : CDMItemDescription
{
    private EDMTrait m_trait;

    public CDMTraitItemDescription(string id, EEquipmentType type, bool initial, int cost, IItemBundle bundle, EDMTrait trait)
        : base(id, type, cost, initial, bundle)
    {
        m_trait = trait;
    }

    public EDMTrait Trait
    {
        get { return m_trait; }
    }
}
