/*
 * Holds one catalogue of every item description, keyed by id, and answers queries over it, handles
 * purchases and assembles character builds. The first GetInstance call creates the catalogue and
 * runs PopulateItems. PopulateItems reads description providers from a fixed list of Resources
 * folders, then adds two sentinel enchantments that mean no enchant. Query methods scan
 * m_allItems.Values on each call and return new lists. DM items are split out on demand by
 * AllDMItems, which rebuilds its dictionary on every access. A static palette and an index table
 * supply three colours for each item id listed in that table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CItemController
{
    private static CItemController m_instance;
    /// <summary>
    /// Every item keyed by its Id, including the two sentinel enchants; Add throws on a duplicate
    /// id, so ids must be unique across all loaded folders.
    /// </summary>
    Dictionary<string, IItemDescription> m_allItems = new Dictionary<string, IItemDescription>();
    /// <summary>
    /// Sentinels created in PopulateItems after all folders load; NullEnchant hands them out and
    /// IsNullEnchant recognises them.
    /// </summary>
    private CEnchantmentDescription m_nullArmorEnchant;
    private CEnchantmentDescription m_nullWeaponEnchant;

    /// <summary>
    /// Created lazily, and the first call also runs PopulateItems, so it loads resources and needs
    /// CIGSOffersRepository to be usable at that moment.
    /// </summary>
    public static CItemController GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CItemController();
            m_instance.PopulateItems();
        }
        return m_instance;
    }

    /// <summary>
    /// True only for the two sentinel instances, so a real enchant is never taken for an empty
    /// slot.
    /// </summary>
    public bool IsNullEnchant(CEnchantmentDescription enchant)
    {
        return enchant == m_nullArmorEnchant || enchant == m_nullWeaponEnchant;
    }

    /// <summary>
    /// Counts every catalogue entry except DM items, so the two sentinel enchants are part of the
    /// total.
    /// </summary>
    public int GetAllItemsCount()
    {
        return m_allItems.Where(kvp => !(kvp.Value is CDMItemDescription)).Count();
    }

    /// <summary>
    /// Items that do not implement IClassSpecificItemDescription pass the class filter for any
    /// charClass; class-specific ones must match exactly.
    /// </summary>
    public List<IItemDescription> GetItems(ECharacterClass charClass, EEquipmentType equiptType)
    {
        List<IItemDescription> ret = new List<IItemDescription>();
        foreach (IItemDescription item in m_allItems.Values)
        {
            if (item == null)
                continue;

            if (item is IClassSpecificItemDescription && ((IClassSpecificItemDescription)item).CharClass != charClass)
                continue;

            if (item.Type == equiptType)
            {
                ret.Add(item);
            }
        }
        return ret;
    }

    public int GetAllDmItemsCount()
    {
        return AllDMItems.Count;
    }

    /// <summary>
    /// Compares exact runtime types, so instances of subclasses of p_type are left out.
    /// </summary>
    public List<CDMItemDescription> GetAllDMItemsOfType(Type p_type)
    {
        List<CDMItemDescription> ret = new List<CDMItemDescription>();
        foreach (CDMItemDescription item in AllDMItems.Values)
        {
            if (item.GetType() == p_type)
                ret.Add(item);
        }
        return ret;
    }

    public List<IItemDescription> GetItems(EEquipmentType equiptType)
    {
        List<IItemDescription> ret = new List<IItemDescription>();
        foreach (IItemDescription item in m_allItems.Values)
        {
            if (item != null && item.Type == equiptType)
            {
                ret.Add(item);
            }
        }

        // Orders by type. Every item here already has equiptType, so all compare equal and the
        // order that comes out is not defined.
        ret.Sort(delegate(IItemDescription x, IItemDescription y)
        {
            Boolean canOrder = false;

            canOrder = ((Int32)x.Type) > ((Int32)y.Type);
            if (canOrder)
                return 1;
            return ((Int32)x.Type) < ((Int32)y.Type) ? -1 : 0;
        });

        return ret;
    }

    /// <summary>
    /// Both conditions are needed: enough gold (equal gold is enough) and the item not already
    /// owned.
    /// </summary>
    public bool CanBuy(IProfile buyer, IItemDescription item)
    {
        return buyer.Gold >= item.GoldCost && !buyer.HasItem(item);
    }

    /// <summary>
    /// Steps run in order: take gold, give the item, unlock an achievement chosen by whether the
    /// item is a DM item, then persist the profile. Returns silently without changes when the
    /// purchase is not allowed.
    /// </summary>
    public void BuyItem(IProfile buyer, IItemDescription item)
    {
        if (buyer.HasItem(item))
            return;
        if (!CanBuy(buyer, item))
            return;

        buyer.Gold -= item.GoldCost;
        buyer.GiveItem(item);

        if (item is CDMItemDescription)
            CAchievement.GetAchievement(EAchievements.K_A_TASTE_OF_THE_DARK_SIDE).Unlock(true);
        else
            CAchievement.GetAchievement(EAchievements.K_WINDOW_SHOPPER).Unlock(true);

        CProfileController.GetInstance().WriteToDisk(buyer);
    }

    /// <summary>
    /// Starting non-DM items, picked by each description's Initial flag.
    /// </summary>
    public List<IItemDescription> GetInitialItems()
    {
        List<IItemDescription> ret = new List<IItemDescription>();
        foreach (IItemDescription item in m_allItems.Values)
        {
            if (item.Initial && !(item is CDMItemDescription))
                ret.Add(item);
        }
        return ret;
    }

    /// <summary>
    /// Filters on the DM_CARD equipment type first, then keeps only entries that really are
    /// CDMCardDescription with the requested card type.
    /// </summary>
    public List<IItemDescription> GetAllDMCardsOfType(ECardType p_cardType)
    {
        List<IItemDescription> ret = new List<IItemDescription>();
        foreach (IItemDescription item in m_allItems.Values)
        {
            if (item.Type == EEquipmentType.DM_CARD)
            {
                CDMCardDescription currentItem = item as CDMCardDescription;
                if (currentItem != null && currentItem.CardType == p_cardType)
                {
                    ret.Add(currentItem);
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// DM counterpart of GetInitialItems, drawn from the rebuilt AllDMItems dictionary.
    /// </summary>
    public List<CDMItemDescription> GetInitialDMItems()
    {
        List<CDMItemDescription> ret = new List<CDMItemDescription>();
        foreach (KeyValuePair<string, CDMItemDescription> item in AllDMItems)
        {
            if (item.Value.Initial)
                ret.Add(item.Value);
        }
        return ret;
    }

    /// <summary>
    /// An unknown id throws UnityException rather than returning null.
    /// </summary>
    public IItemDescription GetItemDescription(string id)
    {
        IItemDescription ret;
        if (m_allItems.TryGetValue(id, out ret))
            return ret;
        throw new UnityException("Item not found " + id);
    }

    /// <summary>
    /// Casting through object lets any T compile; a stored item that is not a T makes the cast
    /// throw InvalidCastException, which is rethrown as UnityException naming both types.
    /// </summary>
    public T GetItemDescription<T>(string id)
    {
        IItemDescription ret;
        if (m_allItems.TryGetValue(id, out ret))
        {
            try
            {
                return (T)((object)ret);
            }
            catch (InvalidCastException)
            {
                throw new UnityException("Item with id " + id + " is not a " + typeof(T).ToString() +
                                        " it is a" + ret.GetType().ToString());
            }
        }
        throw new UnityException("Item not found " + id);
    }

    /// <summary>
    /// Armor and helmet are random picks for the class, the weapon is a random pick of the weapon
    /// type, the super id is the enum name of st, and both enchant slots get the sentinels. Each
    /// random pick throws if no candidate exists.
    /// </summary>
    public CCharacterBuildDefinition RandomBuild(ECharacterClass charClass, EWeaponTypes wt, ESuperType st)
    {
        string armor = GetRandomItemOfType(charClass, EEquipmentType.ARMOR).Id;
        string helmet = GetRandomItemOfType(charClass, EEquipmentType.HELMET).Id;
        string weap = GetRandomWeaponOfType(wt).Id;

        string superID = st.ToString();

        string armorEnch = NullEnchant(EEquipmentType.ARMOR_ENCHAN).Id;
        string weapEnchant = NullEnchant(EEquipmentType.WEAPON_ENCHAN).Id;

        return new CCharacterBuildDefinition(charClass, weap, superID, armor, helmet, armorEnch, weapEnchant);
    }

    /// <summary>
    /// Starts from the class's Default subclass, except warriors, which use SwordAndShield; then
    /// equips two enchants by fixed id, which throws if either id is missing from the catalogue.
    /// </summary>
    public CCharacterBuildDefinition BotBuild(ECharacterClass c)
    {
        CCharacterSubClass csc = CCharacterClass.GetCharClass(c).Default;

        if (c == ECharacterClass.WARRIOR)
        {
            csc = CCharacterClass.Warrior.SwordAndShield;
        }

        var build = csc.InitialBuilt();

        build.EquipItem(GetInstance().GetItemDescription("AE_Protection"));
        build.EquipItem(GetInstance().GetItemDescription("WE_Cruel"));
        return build;
    }

    /// <summary>
    /// ARMOR returns the profile's armor enchants; WEAPON merges class-specific and general weapon
    /// enchants. A null profile logs a warning, and both a null profile and any other equipType
    /// reach the error log and return an empty list.
    /// </summary>
    public List<IItemDescription> GetEnchants(IProfile profile, ECharacterClass characterClass, EEquipmentType equipType)
    {
        if(profile != null)
        switch (equipType)
        {
            case EEquipmentType.ARMOR:
                return profile.GetItems(characterClass, EEquipmentType.ARMOR_ENCHAN);
            case EEquipmentType.WEAPON:
                List<IItemDescription> ret = new List<IItemDescription>();
                ret.AddRange(profile.GetItems(characterClass, EEquipmentType.CLASS_SPECIFIC_ENCHAN));
                ret.AddRange(profile.GetItems(characterClass, EEquipmentType.WEAPON_ENCHAN));
                return ret;
        }
        else
            Debug.LogWarning("Profile is null");
        Debug.LogError("Try to get enchants from " + equipType);
        return new List<IItemDescription>();
    }

    /// <summary>
    /// Maps each equipment or enchant slot to its sentinel; other types get null, which callers
    /// using .Id would have to avoid.
    /// </summary>
    public CEnchantmentDescription NullEnchant(EEquipmentType equipType)
    {
        switch (equipType)
        {
            case EEquipmentType.ARMOR:
            case EEquipmentType.ARMOR_ENCHAN:
                return m_nullArmorEnchant;
            case EEquipmentType.WEAPON:
            case EEquipmentType.WEAPON_ENCHAN:
            case EEquipmentType.CLASS_SPECIFIC_ENCHAN:
                return m_nullWeaponEnchant;
        }
        return null;
    }

    /// <summary>
    /// Built fresh on each access by type-testing every catalogue entry, so each call costs a full
    /// scan and allocation.
    /// </summary>
    private Dictionary<string, CDMItemDescription> AllDMItems
    {
        get
        {
            Dictionary<string, CDMItemDescription> ret = new Dictionary<string, CDMItemDescription>();
            foreach (IItemDescription item in m_allItems.Values)
            {
                CDMItemDescription castItem = item as CDMItemDescription;
                if (castItem != null)
                    ret.Add(castItem.Id, castItem);
            }
            return ret;
        }
    }

    /// <summary>
    /// Folder order decides only which load throws first on a duplicate id. The sentinels are added
    /// after loading, so a loaded item using one of their ids makes the sentinel Add throw.
    /// </summary>
    private void PopulateItems()
    {
        LoadItems("Equipments/Armor");
        LoadItems("Equipments/Helmet");
        LoadItems("Equipments/Weapons");
        LoadItems("DMMode/Cards");
        LoadItems("Equipments/Supers");
        LoadItems("Equipments/Enchants/Armor");
        LoadItems("Equipments/Enchants/Weapon");
        LoadItems("Equipments/Enchants/Class/Rogue");
        LoadItems("Equipments/Enchants/Class/Mage");
        LoadItems("Equipments/Enchants/Class/Warrior");
        LoadItems("Equipments/DM/PossessAbilities");
        LoadItems("Equipments/DM/Commander");
        LoadItems("Equipments/DM/Trait");

        m_nullArmorEnchant = new CEnchantmentDescription("_nullArmorEnchant", EEquipmentType.ARMOR_ENCHAN,
                                                                   ECharacterClass.ALL, "",
                                                        true, 0, CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle("_nullArmorEnchant", "NO_BUNDLE"));
        m_nullWeaponEnchant = new CEnchantmentDescription("_nullWeaponEnchant", EEquipmentType.WEAPON_ENCHAN,
                                                                   ECharacterClass.ALL, "",
                                                        true, 0, CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle("_nullWeaponEnchant", "NO_BUNDLE"));

        m_allItems.Add(m_nullArmorEnchant.Id, m_nullArmorEnchant);
        m_allItems.Add(m_nullWeaponEnchant.Id, m_nullWeaponEnchant);



        // Releases loaded assets no longer referenced; descriptions already extracted stay in
        // m_allItems.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Only GameObjects carrying a CItemDescriptionProvider contribute; other assets in the folder
    /// are ignored.
    /// </summary>
    private void LoadItems(string path)
    {

        foreach (UnityEngine.Object itemGo in Resources.LoadAll(path))
        {
            if (itemGo is GameObject)
            {
                CItemDescriptionProvider itemDesc = ((GameObject)itemGo).GetComponent<CItemDescriptionProvider>();
                if (itemDesc != null)
                {
                    IItemDescription desc = itemDesc.GetDescription();
                    m_allItems.Add(desc.Id, desc);
                }
            }
        }
    }


    private IItemDescription GetRandomWeaponOfType(EWeaponTypes wt)
    {
        List<IItemDescription> w = new List<IItemDescription>();
        foreach (IItemDescription item in m_allItems.Values)
        {
            CWeaponDescription castItem = item as CWeaponDescription;
            if (castItem != null && castItem.Weapontype == wt)
            {
                w.Add(castItem);
            }
        }
        // Random.Range with int bounds excludes the upper bound, so indices are 0..Count-1; with
        // no match Count is 0 and indexing w[0] throws.
        return w[UnityEngine.Random.Range(0, w.Count)];
    }


    /// <summary>
    /// CharClass must equal charClass exactly, and only CItemDescription instances are considered;
    /// an empty match list throws as in GetRandomWeaponOfType.
    /// </summary>
    private IItemDescription GetRandomItemOfType(ECharacterClass charClass, EEquipmentType type)
    {
        List<IItemDescription> w = new List<IItemDescription>();
        foreach (IItemDescription item in m_allItems.Values)
        {
            CItemDescription castItem = item as CItemDescription;
            if (castItem != null && castItem.Type == type && castItem.CharClass == charClass)
            {
                w.Add(item);
            }
        }
        return w[UnityEngine.Random.Range(0, w.Count)];
    }

    /// <summary>
    /// Seventeen entries, indices 0 to 16; s_itemBasicColors refers to colours only by these
    /// positions.
    /// </summary>
    static List<Color> s_colorPallete = new List<Color>()
                                            {
                                                new Color(0, 0, 0),
                                                new Color(0.9764706f, 0.8470588f, 0.7294118f, 1f),
                                                new Color(0.9411765f, 0.827451f, 0.4431373f, 1f),
                                                new Color(0.9333333f, 0.6784314f, 0.08235294f, 1f),
                                                new Color(0.9843137f, 0.4117647f, 0.02745098f, 1f),
                                                new Color(0.8980392f, 0.08235294f, 0.01176471f, 1f),
                                                new Color(0.8745098f, 0.3254902f, 0.772549f, 1f),
                                                new Color(0.6078432f, 0.2588235f, 0.6509804f, 1f),
                                                new Color(0.1607843f, 0.2039216f, 0.3686275f, 1f),
                                                new Color(0, 0.4980392f, 1f, 1f),
                                                new Color(0.7294118f, 0.8627451f, 1f, 1f),
                                                new Color(0.1647059f, 0.8431373f, 0.7294118f, 1f),
                                                new Color(0.2745098f, 0.7450981f, 0.07058824f, 1f),
                                                new Color(0.3294118f, 0.5450981f, 0.2235294f, 1f),
                                                new Color(0.4352941f, 0.4352941f, 0.2078431f, 1f),
                                                new Color(0.4862745f, 0.3254902f, 0.2117647f, 1f),
                                                new Color(0.172549f, 0.1333333f, 0.1058824f, 1f)
                                            };

    /// <summary>
    /// Each tuple holds three palette indices for one item id, read by GetItemColor as First,
    /// Second, Third.
    /// </summary>
    static Dictionary<string, CTuple<int, int, int>> s_itemBasicColors = new Dictionary<string, CTuple<int, int, int>>()
                         {
                            { "M_ARMOR_01",  new CTuple<int, int, int>(3, 15, 9) },
                            { "M_ARMOR_02", new CTuple<int, int, int>(9, 1, 3) },
                            { "M_ARMOR_03", new CTuple<int, int, int>(5, 10, 15) },
                            { "M_ARMOR_05", new CTuple<int, int, int>(10, 12, 9) },
                            { "M_ARMOR_06", new CTuple<int, int, int>(10, 1, 9) },
                            { "M_ARMOR_10", new CTuple<int, int, int>(8, 15, 2) },
                            { "M_ARMOR_11", new CTuple<int, int, int>(6, 10, 3) },
                            { "M_ARMOR_12", new CTuple<int, int, int>(4, 5, 1) },
                            { "M_ARMOR_13", new CTuple<int, int, int>(5, 15, 3) },
                            { "M_ARMOR_16", new CTuple<int,int, int>(5, 9, 1) },
                            { "M_ARMOR_17", new CTuple<int, int, int>(5, 9, 3) },
                            { "M_ARMOR_18", new CTuple<int, int, int>(1, 5, 3) },
                            { "R_ARMOR_01", new CTuple<int,int, int>(9, 10, 3) },
                            { "R_ARMOR_03", new CTuple<int, int, int>(9, 15, 1) },
                            { "R_ARMOR_04", new CTuple<int, int, int>(15, 13, 5) },
                            { "R_ARMOR_07", new CTuple<int, int, int>(3, 14, 2) },
                            { "R_ARMOR_08", new CTuple<int, int, int>(8, 1, 16) },
                            { "R_ARMOR_10", new CTuple<int, int, int>(14, 10, 15) },
                            { "R_ARMOR_11", new CTuple<int, int, int>(8, 4, 15) },
                            { "R_ARMOR_12", new CTuple<int, int, int>(9, 1, 15) },
                            { "R_ARMOR_14", new CTuple<int, int, int>(16, 2, 10) },
                            { "R_ARMOR_15", new CTuple<int, int, int>(8, 15, 1) },
                            { "R_ARMOR_16", new CTuple<int, int, int>(6, 2, 9) },
                            { "R_ARMOR_17", new CTuple<int, int, int>(1, 4, 8) },
                            { "W_ARMOR_01", new CTuple<int, int, int>(5, 15, 3) },
                            { "W_ARMOR_02", new CTuple<int, int, int>(1, 5, 3) },
                            { "W_ARMOR_03", new CTuple<int, int, int>(5, 1, 15) },
                            { "W_ARMOR_04", new CTuple<int, int, int>(15, 12, 1) },
                            { "W_ARMOR_06", new CTuple<int, int, int>(5, 3, 9) },
                            { "W_ARMOR_08", new CTuple<int, int, int>(10, 2, 6) },
                            { "W_ARMOR_09", new CTuple<int, int, int>(9, 3, 1) },
                            { "W_ARMOR_13", new CTuple<int, int, int>(15, 8, 3) },
                            { "W_ARMOR_14", new CTuple<int, int, int>(1, 15, 5) },
                            { "W_ARMOR_15", new CTuple<int, int, int>(10, 6, 3) },
                            { "W_ARMOR_16", new CTuple<int, int, int>(11, 15, 10) },
                            { "W_ARMOR_17", new CTuple<int, int, int>(12, 15, 1) },
                         };

    /// <summary>
    /// For M_ARMOR_02 the tuple (9, 1, 3) sets basic to palette entry 9, secondary to entry 1 and
    /// detail to entry 3. An id not in the table leaves all three ref arguments unchanged, so
    /// callers keep whatever defaults they passed in.
    /// </summary>
    public static void GetItemColor(string itemId, ref Color basic, ref Color secondary, ref Color detail)
    {
        CTuple<int, int, int> paletteIndices;
        if (s_itemBasicColors.TryGetValue(itemId, out paletteIndices))
        {
            basic = s_colorPallete[paletteIndices.First];
            secondary = s_colorPallete[paletteIndices.Second];
            detail = s_colorPallete[paletteIndices.Third];
        }
    }
}
