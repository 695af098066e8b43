/*
 * Defines enchantment descriptions, which add nothing to the class-specific item description, and
 * a comparer that orders item descriptions by a culture-sensitive comparison of their ids.
 */
using System;
using System.Collections.Generic;

public class CEnchantmentDescription : CItemDescription
{
    public CEnchantmentDescription(string id, EEquipmentType type, ECharacterClass charClass, string resourcePath, bool initial, int cost, IItemBundle bundle)
        :
        base(id, type, charClass, resourcePath, initial, cost, bundle)
    { }
}

public class CEnchantmentDescriptionNameEquals : IComparer<IItemDescription>
{
    public int Compare(IItemDescription x, IItemDescription y)
    {
        // A null description or a null id throws here.
        return x.Id.CompareTo(y.Id);
    }
}
