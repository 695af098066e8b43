/// <summary>
/// Describes an item that stands for a commander. The constructor takes initial before cost and
/// passes them to the base in cost, initial order.
/// </summary>
public class CDMCommanderItemDescription : CDMItemDescription
{
    private EDMCommander m_commander;

    public CDMCommanderItemDescription(string id, EEquipmentType type, bool initial, int cost, IItemBundle bundle, EDMCommander commander)
        : base(id, type, cost, initial, bundle)
    {
        m_commander = commander;
    }

    public EDMCommander Commander
    {
        get { return m_commander; }
    }
}
