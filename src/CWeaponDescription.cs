/// <summary>
/// Describes a class-specific weapon item, adding a weapon type to the base fields. The weapon type
/// comes before the bundle in this constructor, unlike the base's argument order.
/// </summary>
public class CWeaponDescription : CItemDescription
{
    private EWeaponTypes m_weapontype;

    public CWeaponDescription(string id, EEquipmentType type, ECharacterClass charClass, string resourcePath, bool initial, int cost, EWeaponTypes weapontype, IItemBundle bundle)
        : base(id, type, charClass, resourcePath, initial, cost, bundle)
    {
        m_weapontype = weapontype;
    }

    public EWeaponTypes Weapontype
    {
        get { return m_weapontype; }
        set { this.m_weapontype = value; }
    }
}
