/// <summary>
/// Equality and hashing use only the id and the exact runtime type.
/// </summary>
public class CItemDescription : CItemDescriptionAdapter, IClassSpecificItemDescription
{
    private string m_resourcePath;

    private ECharacterClass m_charClass;

    public CItemDescription(string id, EEquipmentType type, ECharacterClass charClass, string resourcePath, bool initial, int cost, IItemBundle bundle)
        : base(id, type, cost, initial, bundle)
    {
        this.m_charClass = charClass;
        this.m_resourcePath = resourcePath;
    }

    public ECharacterClass CharClass
    {
        get { return this.m_charClass; }
        set { this.m_charClass = value; }
    }

    public int Cost
    {
        get { return this.GoldCost; }
        set { this.GoldCost = value; }
    }

    public string ResourcePath
    {
        get { return this.m_resourcePath; }
        set { this.m_resourcePath = value; }
    }

    public override bool Equals(object obj)
    {
        // A non-item argument becomes null here, which compares as not equal.
        return Equals(obj as CItemDescription);
    }

    public bool Equals(CItemDescription p)
    {
        // If parameter is null, return false.
        if (System.Object.ReferenceEquals(p, null))
        {
            return false;
        }

        // Optimization for a common success case.
        if (System.Object.ReferenceEquals(this, p))
        {
            return true;
        }

        // If run-time types are not exactly the same, return false.
        if (this.GetType() != p.GetType())
        {
            return false;
        }

        // Return true if the fields match.
        return (p.Id == Id);
    }

    public override int GetHashCode()
    {
        // Depends on Id not being null.
        return Id.GetHashCode();
    }

    /// <summary>
    /// Two null operands compare equal. Otherwise the left side's Equals decides.
    /// </summary>
    public static bool operator ==(CItemDescription x, CItemDescription y)
    {
        // Check whether the references is pointing to the same object.
        if (System.Object.ReferenceEquals(x, null))
        {   // Same.
            if (System.Object.ReferenceEquals(y, null))
            {
                return true;    // both null. Its true
            }
            else
            {
                return false;   // left is null, right isnt. Its false.
            }
        }
        else
        {   // Not same.
            return x.Equals(y);
        }
    }

    public static bool operator !=(CItemDescription lhs, CItemDescription rhs)
    {
        return !(lhs == rhs);
    }
}
