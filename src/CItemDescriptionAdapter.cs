/*
 * Base item description holding an id, equipment type, gold cost, initial flag and bundle. The
 * type and bundle are fixed at construction, while the id, cost and initial flag can be changed
 * later.
 */
using System;

public class CItemDescriptionAdapter : IItemDescription
{
    private EEquipmentType m_type;

    private IItemBundle m_bundle;

    public CItemDescriptionAdapter(string id, EEquipmentType type, int goldCost, bool initial, IItemBundle bundle)
    {
        // Removes Unity's clone suffix, so an id taken from an instantiated object's name such as
        // Sword(Clone) becomes Sword; a null id throws.
        this.Id = id.Replace("(Clone)", String.Empty);
        m_type = type;
        GoldCost = goldCost;
        Initial = initial;
        m_bundle = bundle;
    }

    public virtual string Id { get; set; }

    public EEquipmentType Type { get { return m_type; } }

    public int GoldCost { get; set; }

    public bool Initial { get; set; }

    public IItemBundle Bundle { get { return m_bundle; } }
}
