/*
 * Keeps the local player profiles, loads them from and saves them to the CSteam cloud store, and
 * derives progress stars from their statistics. CProfileController is a lazily built singleton
 * that keeps m_localProfileCache, a map from GUID to CProfileContainer holding every profile read
 * from disk or created while CSteam is initialized. Callers receive CProfileContainer wrappers,
 * which forward every call to an inner CProfile2 that holds the data and is serialized with
 * Newtonsoft.Json. On save, the profile JSON is wrapped in a versioned CProfileFileHolder,
 * serialized again, UTF-8 encoded, BZip2 compressed and written as "<GUID>.pfl". Loading reverses
 * these steps, then sanitizes each profile and resolves bundle items.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using ICSharpCode.SharpZipLib.BZip2;
using Newtonsoft.Json;
using System.Runtime.Serialization;
public class CProfileController
{
    /// <summary>
    /// Envelope written to each .pfl file: Version says which format Profile holds, and Profile is
    /// the profile's own JSON stored as a string inside this outer JSON object.
    /// </summary>
    class CProfileFileHolder
    {
        public CProfileFileHolder() { }
        public int Version { get; set; } 
        public string Profile { get; set; }
    }

    /// <summary>
    /// Stable wrapper handed out to callers, so a profile re-read from serialized data can replace
    /// the inner CProfile2 while references and ProfileChanged subscribers held on the wrapper stay
    /// valid.
    /// </summary>
    class CProfileContainer : IBasicProfileStats, IProfile
    {
        private CProfile2 m_realProfile;

        private CProfileContainer(CProfile2 profile) {
            m_realProfile = profile;
            // Re-raises the inner profile's change event as the wrapper's own, so listeners
            // subscribe once to the wrapper whatever inner object it currently holds.
            m_realProfile.ProfileChanged += InternalTrigger;
        }

        public event Action ProfileChanged;

        //IBasicProfileStats
        public int Stars { get { return m_realProfile.Stars; } }

        /// <summary>
        /// Null check is needed here because, unlike CProfile2's event, this one starts with no
        /// handler.
        /// </summary>
        void InternalTrigger() { if (ProfileChanged != null) ProfileChanged(); }

        /// <summary>
        /// Swaps in a freshly deserialized CProfile2. The related input is read from the old object
        /// before the swap because it is not part of the JSON, and the event handler is moved so
        /// the old object no longer raises this wrapper's event.
        /// </summary>
        private CProfile2 InternalProfileSerialized
        {
            set
            {
                IInput inp = m_realProfile.GetRelatedInput();
                m_realProfile.ProfileChanged -= InternalTrigger;
                m_realProfile = value;
                m_realProfile.SetRelatedInput(inp);
                m_realProfile.ProfileChanged += InternalTrigger;
            }
        }

        /// <summary>
        /// Deserializes profile JSON and, when its GUID is already cached, updates that cached
        /// wrapper in place and returns it. An unknown GUID yields a new wrapper that is not added
        /// to the cache here; ReadAllProfilesFromDisk or CreateProfile add it.
        /// </summary>
        public static CProfileContainer DeserializeOrReturn(Dictionary<string, CProfileContainer> cache, string serializedData)
        {
            //would never be a bot
            CProfile2 p = JsonConvert.DeserializeObject<CProfile2>(serializedData);
            CProfileContainer c;
            if (cache.TryGetValue(p.GUID, out c))
            {
                c.InternalProfileSerialized = p;
                return c;
            }
            else
            {
                return new CProfileContainer(p);
            }
        }

        /// <summary>
        /// Creates a brand-new non-guest profile with a fresh GUID and the initial items.
        /// </summary>
        public CProfileContainer(string name)
            : this(new CProfile2(name, false))
        {
        }

        public string ProfileName()                                     { return m_realProfile.ProfileName(); }
        public IInput GetRelatedInput()                                 { return m_realProfile.GetRelatedInput(); }
        public string GetGUID()                                         { return m_realProfile.GetGUID(); }
        public bool IsGuest()                                           { return m_realProfile.IsGuest(); }
        public void SetRelatedInput(IInput input)                       { m_realProfile.SetRelatedInput(input); }
        public List<IItemDescription> GetAllItems()                     { return m_realProfile.GetAllItems(); }
        public List<CDMItemDescription> GetAllDMItems()                 { return m_realProfile.GetAllDMItems(); }
        public List<CDMItemDescription> GetAllDMItemsOfType(Type p_type){ return m_realProfile.GetAllDMItemsOfType(p_type); }
        public List<IItemDescription> GetItems(ECharacterClass charClass, EEquipmentType equiptType) { return m_realProfile.GetItems(charClass, equiptType); }
        public bool HasItem(IItemDescription item)                      { return m_realProfile.HasItem(item); }
        public bool GiveItem(IItemDescription item)                     { return m_realProfile.GiveItem(item); }
        public void GiveItem(IList<IItemDescription> itemList)          { m_realProfile.GiveItem(itemList); }
        public bool RemoveItem(IItemDescription item)                   { return m_realProfile.RemoveItem(item); }
        public void RemoveItem(IList<IItemDescription> itemList)        { m_realProfile.RemoveItem(itemList); }
        /// <summary>
        /// Creates the loadout collection for the subclass's weapon type on first request.
        /// </summary>
        public CProfileLoadoutCollection LoadoutColection(CCharacterSubClass subClass) { return m_realProfile.LoadoutColection(subClass); }
        public bool ToCompleteHelpGroup(string id)                      { return m_realProfile.ToCompleteHelpGroup(id); }
        public void AddCompletedHelpGroup(string id)                    { m_realProfile.AddCompletedHelpGroup(id); }
        public int NumberOfHelpGroupsLeft()                             { return m_realProfile.NumberOfHelpGroupsLeft(); }
        public void EquipOnCurrentLoadout(CItemDescription item)        { m_realProfile.EquipOnCurrentLoadout(item); }
        public void ValidadeLastWeapons()                               { m_realProfile.ValidadeLastWeapons(); }
        public bool HasSubClass(EWeaponTypes wt)                        { return m_realProfile.HasSubClass(wt); }
        public void BuySubClass(CCharacterSubClass subClass)            { m_realProfile.BuySubClass(subClass); }
        public int GetVersion()                                         { return m_realProfile.GetVersion(); }
        public string Serialized()                                      { return m_realProfile.Serialized(); }

        public CDMDeckInfo DMDeck           { get { return m_realProfile.DMDeck; } set { m_realProfile.DMDeck = value; } }
        public CDMDeckInfo PreferredDeck    { get { return m_realProfile.PreferredDeck; } set { m_realProfile.PreferredDeck =value;  } }
	    public int EvilPoints               { get { return m_realProfile.EvilPoints; } set { m_realProfile.EvilPoints = value; } }
        public int Gold                     { get { return m_realProfile.Gold; } set { m_realProfile.Gold = value; } }

        public Dictionary<ECharacterClass, EWeaponTypes> LastWeaponSetted { get { return m_realProfile.LastWeaponSetted; } set { m_realProfile.LastWeaponSetted = value; } }

        public CProfileStatistics Statistics { get { return m_realProfile.Statistics; } set { m_realProfile.Statistics = value; } }
        
        public void Sanitize() { m_realProfile.Sanitize(); }
        public bool SeenStarsTutorial { get { return m_realProfile.SeenStarsTutorial; } set { m_realProfile.SeenStarsTutorial = value; } }

        /// <summary>
        /// Equal to either a CProfile2 or another wrapper when the inner profiles are equal, which
        /// CProfile2 decides by GUID alone.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;

            CProfile2 p = obj as CProfile2;
            if (p != null)
                return m_realProfile.Equals(p);

            CProfileContainer c = obj as CProfileContainer;
            if (c != null)
                return c.m_realProfile.Equals(m_realProfile);

            return false;
        }

        /// <summary>
        /// Hash comes from the inner profile, which hashes its GUID, so it agrees with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return m_realProfile.GetHashCode();
        }

        public bool IsBot { get { return false; } }

        /// <summary>
        /// Handles the null cases first, then compares inner profiles with CProfile2's operator,
        /// which falls through to a GUID comparison.
        /// </summary>
        public static bool operator ==(CProfileContainer x, CProfileContainer y)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null)) return true;

            // If one is null, but not both, return false.
            if (!ReferenceEquals(x, null) && ReferenceEquals(y, null)) return false;
            if (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) return false;

            return x.m_realProfile == y.m_realProfile;
        }

        public static bool operator !=(CProfileContainer lhs, CProfileContainer rhs) { return !(lhs == rhs); }
    }

    /// <summary>
    /// Holds the profile data that is serialized to JSON. Items and DM items are kept as ID strings
    /// and resolved through CItemController on demand, and gold and evil-point gains are also added
    /// to the career statistics.
    /// </summary>
    class CProfile2 : IBasicProfileStats, IProfile
    {
        private string m_name;
        private	IInput 	m_input;
        private	string 	m_guid;

        private DateTime m_creationTime;
        private	Dictionary<EWeaponTypes, CProfileLoadoutCollection> m_loadouts;
        private	List<EWeaponTypes> m_unlockedSubClasses;
        private	Dictionary<ECharacterClass , EWeaponTypes> m_lastWeaponSetted;

        private	CDMDeckInfo m_dmDeck;
        private	int m_gold;
        private List<string> m_items;
        private List<string> m_dmItems;
        private bool 	m_active;
        private bool 	m_guest;
        private CProfileStatistics m_statistics = null;

        private	List<string> m_helpGroupNameList;
        public event Action ProfileChanged;
        private int m_evilPoints;
        /// <summary>
        /// True only while Newtonsoft.Json is filling this object, so the Gold and EvilPoints
        /// setters do not count loaded values as new career gains.
        /// </summary>
        private bool m_loading;

        [OnDeserializing]
        private void OnDeserializingProfile(StreamingContext context) { m_loading = true; }

        [OnDeserialized]
        private void OnDeserializedProfile(StreamingContext context) { m_loading = false; }
        /// <summary>
        /// Parameterless constructor used by Newtonsoft.Json. It sets the defaults that
        /// deserialization overwrites or merges into, and leaves the item and help-group lists to
        /// be supplied by the JSON.
        /// </summary>
        public CProfile2(){
            m_loadouts = new Dictionary<EWeaponTypes, CProfileLoadoutCollection>();
            // Every profile starts with the default subclass of each of the three classes
            // unlocked.
            m_unlockedSubClasses = new List<EWeaponTypes> {
                CCharacterClass.Mage.Default.WeaponType,
                CCharacterClass.Rogue.Default.WeaponType,
                CCharacterClass.Warrior.Default.WeaponType
            };

            m_lastWeaponSetted = new Dictionary<ECharacterClass, EWeaponTypes>(){
                {ECharacterClass.MAGE, CCharacterClass.GetCharClass(ECharacterClass.MAGE).Default.WeaponType},
                {ECharacterClass.ROGUE, CCharacterClass.GetCharClass(ECharacterClass.ROGUE).Default.WeaponType},
                {ECharacterClass.WARRIOR, CCharacterClass.GetCharClass(ECharacterClass.WARRIOR).Default.WeaponType}
            };

            m_dmDeck = new CDMDeckInfo();
            // this is a hack because this class is being deserialized
            //class, it doesnt work with initialize state at deserialization
            ProfileChanged = delegate{ };
        }
        /// <summary>
        /// Constructor for new profiles. It repeats the defaults of the parameterless one, then
        /// assigns a new GUID and creation time and seeds the initial items and DM items.
        /// </summary>
        public CProfile2(string name, bool guest)
        {

            m_loadouts = new Dictionary<EWeaponTypes, CProfileLoadoutCollection>();
            m_unlockedSubClasses = new List<EWeaponTypes> {
                CCharacterClass.Mage.Default.WeaponType,
                CCharacterClass.Rogue.Default.WeaponType,
                CCharacterClass.Warrior.Default.WeaponType
            };

            m_lastWeaponSetted = new Dictionary<ECharacterClass, EWeaponTypes>(){
                {ECharacterClass.MAGE, CCharacterClass.GetCharClass(ECharacterClass.MAGE).Default.WeaponType},
                {ECharacterClass.ROGUE, CCharacterClass.GetCharClass(ECharacterClass.ROGUE).Default.WeaponType},
                {ECharacterClass.WARRIOR, CCharacterClass.GetCharClass(ECharacterClass.WARRIOR).Default.WeaponType}
            };

            m_dmDeck = new CDMDeckInfo();
            // this is a hack because this class is being deserialized
            //class, it doesnt work with initialize state at deserialization
            ProfileChanged = delegate{ };

            m_name = name;
            m_guid = System.Guid.NewGuid().ToString();
            m_active = false;
            m_guest = guest;
            m_creationTime = DateTime.Now;
            m_items = new List<string>();
            m_dmItems = new List<string>();
            m_helpGroupNameList = new List<string>();


            SetInitialItems(CItemController.GetInstance().GetInitialItems());
            SetDMInitialItems(CItemController.GetInstance().GetInitialDMItems());
        }

        /// <summary>
        /// Must match the Version that AttemptDeserialization accepts, because only version 2 files
        /// are read back.
        /// </summary>
        public int GetVersion() { return 2; }

        public override bool Equals(object obj) { 
            return Equals(obj as CProfile2);
        }
        /// <summary>
        /// Identity is the GUID only, so two objects loaded from the same file are equal even if
        /// their other data differs.
        /// </summary>
        public bool Equals(CProfile2 p)
        {
            if (ReferenceEquals(p, null)) return false;
            if (ReferenceEquals(this, p)) return true;
            if (GetType() != p.GetType()) return false;
            return p.GetGUID().Equals(GUID);
        }

        override public int GetHashCode()
        {
            return GetGUID().GetHashCode();
        }

        public override string ToString()
        {
            return m_name + " " + GetGUID();
        }
        
        /// <summary>
        /// Returns false when the ID is in neither list. Otherwise it removes the ID from the list
        /// matching the item's runtime type and raises ProfileChanged.
        /// </summary>
        public bool RemoveItem(IItemDescription item)
        {
            if (!HasItem(item))
                return false;
            if(item is CItemDescription)
                m_items.Remove(item.Id);
            else if(item is CDMItemDescription)
                m_dmItems.Remove(item.Id);
            ProfileChanged();
            return true;
        }

        /// <summary>
        /// Each item is removed on its own, so ProfileChanged fires once per item actually removed.
        /// </summary>
        public void RemoveItem(IList<IItemDescription> itemList){
            foreach (IItemDescription item in itemList)
                RemoveItem(item);
        }

        public void GiveItem(IList<IItemDescription> itemList){
            foreach(IItemDescription item in itemList)
                GiveItem(item);
        }

        /// <summary>
        /// Returns false, with no event, when the ID is already in either list. Otherwise it adds
        /// the ID to the list matching the item's type and raises ProfileChanged.
        /// </summary>
        public bool GiveItem(IItemDescription item)
        {
            if (HasItem(item))
                return false;
    
            if(item is CItemDescription)
                m_items.Add(item.Id);
            else if(item is CDMItemDescription)
                m_dmItems.Add(item.Id);
            ProfileChanged();
            return true;
        }

        public bool HasItem(IItemDescription item)
        {
            return HasItem(item.Id);
        }

        /// <summary>
        /// The null checks cover profiles whose JSON had no item lists, since the parameterless
        /// constructor does not create them.
        /// </summary>
        public bool HasItem(string id){
            return ((m_items!= null && m_items.Contains(id)) || (m_dmItems !=null && m_dmItems.Contains(id)));
        }

        /// <summary>
        /// Adds only missing IDs and raises no event, so calling it again, as Sanitize does, leaves
        /// existing IDs alone.
        /// </summary>
        public void SetInitialItems(List<IItemDescription> items)
        {
            for (int i = items.Count, j= 0; j< i; j++)
                if (!m_items.Contains(items[j].Id))
                    m_items.Add(items[j].Id);
        }

        public void SetDMInitialItems(List<CDMItemDescription> items)
        {
            for (int i=items.Count, j=0; j< i; j++)
                if (!m_dmItems.Contains(items[j].Id))
                    m_dmItems.Add(items[j].Id);
        }

        /// <summary>
        /// Resolves every stored ID. IDs that resolve to null are skipped, and a UnityException
        /// from the lookup is logged while the remaining IDs are still processed.
        /// </summary>
        public List<IItemDescription> GetAllItems()
        {
            List<IItemDescription> allItems = new List<IItemDescription>();
            int size = m_items.Count;
            CItemController controller = CItemController.GetInstance();
            for (int i = 0; i < size; ++i)
                try
                {
                    IItemDescription item = controller.GetItemDescription(m_items[i]);
                    if (item != null)
                        allItems.Add(item);
                }
                catch (UnityException e)
                {
                    Debug.Log(e.Message);
                }
            return allItems;
        }


        /// <summary>
        /// Resolves DM item IDs through the generic lookup, skipping null results; this loop does
        /// not catch lookup exceptions.
        /// </summary>
        public List<CDMItemDescription> GetAllDMItems()
        {
            List<CDMItemDescription> allItems = new List<CDMItemDescription>();
            int size = m_dmItems.Count;
            CItemController controller = CItemController.GetInstance();
            
            for (int i = 0; i < size; ++i)
            {
                CDMItemDescription item = controller.GetItemDescription<CDMItemDescription>(m_dmItems[i]);
                if (item != null)
                    allItems.Add(item);
            }
            return allItems;
        }

        /// <summary>
        /// Keeps only items whose runtime type is exactly p_type, so subclasses of p_type are
        /// dropped. The loop runs backwards so RemoveAt does not shift items that are still to be
        /// checked.
        /// </summary>
        public List<CDMItemDescription> GetAllDMItemsOfType(Type p_type)
        {
            List<CDMItemDescription> itens = GetAllDMItems();
            for (int i = itens.Count - 1; i >= 0; i--)
                if (itens[i].GetType() != p_type)
                    itens.RemoveAt(i);
            return itens;
        }

        /// <summary>
        /// Class-specific items pass only when their class is charClass or ALL; every surviving
        /// item must also have the requested equipment type. For example, a rogue-only item is
        /// skipped when asking for MAGE.
        /// </summary>
        public List<IItemDescription> GetItems(ECharacterClass charClass, EEquipmentType equiptType)
        {
            List<IItemDescription> itens = new List<IItemDescription>();

            int size = m_items.Count;

            CItemController controller = CItemController.GetInstance();
            for (int i = 0; i < size; ++i)
            {
                IItemDescription itemDescription = controller.GetItemDescription(m_items[i]);
                
                if (itemDescription == null) continue;

                if (itemDescription is IClassSpecificItemDescription)
                {
                    IClassSpecificItemDescription item = itemDescription as IClassSpecificItemDescription;
                    if (item.CharClass != charClass && item.CharClass != ECharacterClass.ALL)
                    {
                        continue;
                    }
                }

                if (itemDescription != null && itemDescription.Type == equiptType)
                    itens.Add(itemDescription);
            }
            return itens;
        }

        /// <summary>
        /// Removes the ID from both lists without raising ProfileChanged; Sanitize uses it.
        /// </summary>
        public void RemoveItem(string itemId)
        {
            m_items.Remove(itemId);
            m_dmItems.Remove(itemId);
        }

        // Attribute
        public CProfileStatistics Statistics
        {
            get
            {
                if (m_statistics == null)
                {
                    m_statistics = new CProfileStatistics();
                    m_statistics.SetProfile(this);
                }
                return m_statistics;
            }
            set { m_statistics = value; }
        }

        public string ProfileName() { return m_name; }
        public IInput GetRelatedInput() { return m_input; }
        public void SetRelatedInput(IInput input) { m_input = input; }
        public bool Active() { return m_active; }
        public void SetActive(bool val) { m_active = val; }
        public bool IsGuest() { return m_guest; }

        //CharClass/Subclass buy system
        public bool HasSubClass(EWeaponTypes wt) { return m_unlockedSubClasses.Contains(wt); }

        /// <summary>
        /// Buys only when gold covers the cost and the weapon type is not already unlocked. For
        /// example, 500 gold and a cost of 300 leaves 200. The deduction goes through the Gold
        /// setter, which raises ProfileChanged, and the profile is then saved.
        /// </summary>
        public void BuySubClass(CCharacterSubClass subClass)
        {
            if (Gold >= subClass.GoldCost && !HasSubClass(subClass.WeaponType))
            {
                m_unlockedSubClasses.Add(subClass.WeaponType);
                Gold -= subClass.GoldCost;
                CProfileController.GetInstance().WriteToDisk(this);
            }
        }

        public string GetGUID() { return m_guid; }

        public CProfileLoadoutCollection LoadoutColection(CCharacterSubClass subClass)
        { 
            if (!m_loadouts.ContainsKey(subClass.WeaponType))
                m_loadouts[subClass.WeaponType] = new CProfileLoadoutCollection(subClass);
            return m_loadouts[subClass.WeaponType];
        }

        public bool ToCompleteHelpGroup(string id) { return !m_helpGroupNameList.Contains(id); }
        public void AddCompletedHelpGroup(string id) { m_helpGroupNameList.Add(id); }
        /// <summary>
        /// Count of known help group IDs minus the completed entries stored here; Sanitize drops
        /// stored IDs that are no longer known.
        /// </summary>
        public int NumberOfHelpGroupsLeft() { return CHelpSystem.GetHelpGroupIds().Count - m_helpGroupNameList.Count; }

        /// <summary>
        /// Resets each class's last weapon to the class default when that weapon type is no longer
        /// in the unlocked list.
        /// </summary>
        public void ValidadeLastWeapons(){
            ECharacterClass[] classes = {ECharacterClass.MAGE, ECharacterClass.ROGUE, ECharacterClass.WARRIOR};
            foreach (var charclass in classes)
            {
                if (!UnlockedSubClasses.Contains(m_lastWeaponSetted[charclass]))
                    m_lastWeaponSetted[charclass] = CCharacterClass.GetCharClass(charclass).Default.WeaponType;
            }
        }
        
        public string Serialized()
        {
            return JsonConvert.SerializeObject(this);
        }

        // This is really important, do not mess with the names, since the JSons of the IPads must be readable
        public Dictionary<ECharacterClass, EWeaponTypes> LastWeaponSetted {
            get { return m_lastWeaponSetted; }
            set { m_lastWeaponSetted = value; }
        }

        public Dictionary<EWeaponTypes, CProfileLoadoutCollection> Loadouts{ 
            get { return m_loadouts; } 
            set { m_loadouts = value; }
        }
        /// <summary>
        /// Replace makes Newtonsoft.Json assign a new list instead of appending the JSON entries to
        /// the one built in the constructor, which would otherwise repeat the three default
        /// subclasses.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<EWeaponTypes> UnlockedSubClasses
        { 
            get { return m_unlockedSubClasses; }
            set { m_unlockedSubClasses = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Only increases made outside deserialization add to CareerEvil; this setter raises no
        /// ProfileChanged.
        /// </summary>
        public int EvilPoints
        {
            get { return m_evilPoints; }
            set { 
                if(!m_loading && value > m_evilPoints)
                    Statistics.CareerEvil += (value - m_evilPoints);
                
                m_evilPoints = value;
            }
        }

        public string GUID
        {
            get { return m_guid; }
            set { m_guid = value; }
        }

        /// <summary>
        /// If CareerGold was never set, it is initialised to the current gold, even during loading.
        /// After that only increases outside loading count: going from 100 to 150 adds 50, and
        /// spending adds nothing. Every assignment raises ProfileChanged.
        /// </summary>
        public int Gold {
            get { return m_gold; }
            set { 
                if (Statistics.CareerGoldIsSet())
                {
                    if (!m_loading && value > m_gold)
                        Statistics.CareerGold += value - m_gold;
                }
                else
                    Statistics.CareerGold = value;
                m_gold   = value; 
                ProfileChanged();
            }
        }

        /// <summary>
        /// Excluded from JSON because PreferredDeck exposes the same m_dmDeck field, so the deck is
        /// serialized once through that property.
        /// </summary>
        [JsonIgnore]
        public CDMDeckInfo DMDeck {
            get { return m_dmDeck; }
            set { m_dmDeck = value; }
        }

        public DateTime CreationDate {
            get{ return m_creationTime;}
            set{ m_creationTime = value;}
        }

        public List<string> Items {
            get { return m_items; }
            set { m_items =  value; }
        }

        public List<string> DMItems {
            get { return m_dmItems; }
            set { m_dmItems = value; }
        }

        public List<string> HelpGroupNames {
            get { return m_helpGroupNameList; }
            set { m_helpGroupNameList = value; }
        }
        
        public CDMDeckInfo PreferredDeck { 
            get { return m_dmDeck; } 
            set { m_dmDeck = value; }
        }

        /// <summary>
        /// The subclass is normally the one last selected for the item's class, but a weapon
        /// selects the subclass of its own weapon type. The item is equipped into that subclass's
        /// current loadout's last build.
        /// </summary>
        public void EquipOnCurrentLoadout(CItemDescription item)
        {
            CCharacterClass hero = CCharacterClass.GetCharClass(item.CharClass);
            CCharacterSubClass subClass = hero[LastWeaponSetted[item.CharClass]];
            if (item is CWeaponDescription)
                subClass = hero[(item as CWeaponDescription).Weapontype];
            LoadoutColection(subClass).CurrentLoadout.LastSettedBuild.EquipItem(item);
            ProfileChanged();
        }

        /// <summary>
        /// Repairs a loaded profile: it re-adds any missing initial items, then drops IDs whose
        /// lookup throws UnityException and help groups no longer known. Loops run backwards
        /// because items aliases the live list that RemoveItem shrinks.
        /// </summary>
        public void Sanitize()
        {
            SetInitialItems(CItemController.GetInstance().GetInitialItems());
            SetDMInitialItems(CItemController.GetInstance().GetInitialDMItems());
            List<String> items = Items;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                try
                {
                    CItemController.GetInstance().GetItemDescription(items[i]);
                }
                catch (UnityException)
                {
                    RemoveItem(items[i]);
                }
            }
            items = DMItems;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                try
                {
                    CItemController.GetInstance().GetItemDescription(items[i]);
                }
                catch (UnityException)
                {
                    RemoveItem(items[i]);
                }
            }

            List<string> helpList = CHelpSystem.GetHelpGroupIds();
            for (int i = HelpGroupNames.Count - 1; i >= 0;  i--)
            {
                if (!helpList.Contains(HelpGroupNames[i]))
                    HelpGroupNames.RemoveAt(i);
            }
        }

        //IBasicProfileStats
        public int Stars { get { return CProfileController.GetInstance().GetTotalProgressStars(this); } }

        public bool SeenStarsTutorial { get; set; }

        public bool IsBot { get { return false; } }

        /// <summary>
        /// Two nulls are equal and one null is not; otherwise Equals compares GUIDs.
        /// </summary>
        public static bool operator ==(CProfile2 x, CProfile2 y)
        {
            if (ReferenceEquals(x, null))
            {
                //check the other side
                if (ReferenceEquals(y, null)) return true;
                return false;
            }
            return x.Equals(y);
        }

        public static bool operator !=(CProfile2 lhs, CProfile2 rhs) { return !(lhs == rhs); }
    }

    //===================================================================================================================
    private static string s_profileDir = "./profiles";
    private static CProfileController m_instance;   // singleton instance
    private CProfileController() { }

    /// <summary>
    /// Builds the singleton on first use and creates the profile folders at that point.
    /// </summary>
    public static CProfileController GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CProfileController();
            m_instance.CreateInitialDirectories();
        }
        return m_instance;
    }

    // Ensures that our profile folder exist, and that it contains the sub-folder for the Steam ID
    private void CreateInitialDirectories()
    {
        if (!Directory.Exists(s_profileDir))
        {
            Directory.CreateDirectory(s_profileDir);
        }
        
        if (!Directory.Exists(GetProfileDirectory()))
        {
            Directory.CreateDirectory(GetProfileDirectory());
        }
    }

    //==================================================================
    // Knows which profiles were read from Disk, so only those objects
    // will be stored
    Dictionary<string, CProfileContainer> m_localProfileCache = new Dictionary<string, CProfileContainer>();
    /// <summary>
    /// A profile counts as local when its GUID is in the cache, and only local profiles are saved
    /// by WriteToDisk.
    /// </summary>
    public bool IsLocal(IProfile p) { return m_localProfileCache.ContainsKey(p.GetGUID()); }

    /// <summary>
    /// The profile leaves the cache before the cloud delete, so later WriteToDisk calls skip it
    /// even if the delete fails; failures are only logged.
    /// </summary>
    public void DeleteProfile(IProfile profile)
    {
        m_localProfileCache.Remove(profile.GetGUID());
        
        string filename = profile.GetGUID();
        string path = Path.Combine(GetProfileDirectory(), filename + ".pfl");
        try
        {
            CSteam.SteamInterface.Cloud.Delete(path); 
        }
        catch (Exception) { Debug.LogError("Erro ao tentar deletar um profile"); }
    }


    // Create a new profile from the given string
    public IProfile DeserializeProfile(string serialized)
    {
        return CProfileContainer.DeserializeOrReturn(m_localProfileCache, serialized);
    }

    // Replace the current file of the array with the profile sent
    public void WriteToDisk(IProfile profile)
    {
        if (!profile.IsGuest() && GetInstance().IsLocal(profile))
        {
            CAchievement.AwardProfileBasedAchievements(profile);
                
            string serializedProf = profile.Serialized();
            string filename = profile.GetGUID();
            string path = Path.Combine(GetProfileDirectory(), filename + ".pfl");
            CProfileFileHolder holder = new CProfileFileHolder();
            holder.Version = profile.GetVersion();
            holder.Profile = serializedProf;
            string toSerial = JsonConvert.SerializeObject(holder, Formatting.Indented);
            
            EncryptAndWriteProfile(path, toSerial); 
        }
    }

    /// <summary>
    /// The holder text is UTF-8 encoded, with invalid characters throwing, and BZip2 compressed
    /// before the cloud write; a failed write is logged and the data is lost.
    /// </summary>
    private void EncryptAndWriteProfile(string path, string profileHolder)
    {
        System.Text.Encoding encoding = new System.Text.UTF8Encoding(true, true);
        byte[] bytes = encoding.GetBytes(profileHolder);
        byte[] data = ToBZip2(bytes);
        try{
            CSteam.SteamInterface.Cloud.Write(path, data);
        }
        catch{
            Debug.LogError("Steam Not Initialized");
        }
    }

    /// <summary>
    /// Compresses at block size 9; ToArray still works after Compress closes the streams, because a
    /// closed MemoryStream still returns its contents.
    /// </summary>
    public byte[] ToBZip2(byte[] data)
    {
        Stream mStream = new MemoryStream(data);
        Stream outStream = new MemoryStream();
        BZip2.Compress(mStream, outStream, true, 9);
        return ((MemoryStream)outStream).ToArray();
    }

    /// <summary>
    /// Reverse of ToBZip2; the whole input is treated as one BZip2 stream.
    /// </summary>
    public byte[] FromBZip2(byte[] data)
    {
        Stream mStream = new MemoryStream(data);
        Stream outStream = new MemoryStream();
        BZip2.Decompress(mStream, outStream, true);
        return ((MemoryStream)outStream).ToArray();
    }

    /// <summary>
    /// Reads the disk only while the cache is empty, so with no saved profiles every call reads
    /// again. The returned list is a new copy of the cached wrappers.
    /// </summary>
    public IList<IProfile> GetAllProfiles()
    {
        if (m_localProfileCache.Count == 0)
        {
            ReadAllProfilesFromDisk();
            ResolveBundledItems();
        }

        return m_localProfileCache.Values.Cast<IProfile>().ToList();
    }

    /// <summary>
    /// Infinite dungeon gives one star per four floors: a max floor of 10 gives (10 + 1) / 4 = 2.
    /// Other play-throughs give the highest adventure difficulty level completed, or 0 if none.
    /// </summary>
    private int CalculateProgressStars(CPlayThru playThru, IProfile profile)
    {   
        int lvl = 0;
        if (playThru.GetPlayThruType() == EPlayThru.INFINITE_DUNGEON)
            lvl += (profile.Statistics.InfinityMaxFloorReached +1 )/4;        
        else
        {
            int progressStars = 0;
            IList<IDifficultData> allDifficulties = CDifficultySettings.GetInstance().GetAllDifficulties(EPlayMode.ADVENTURE_MODE);
            for (int i = 0; i < allDifficulties.Count; i++)
            {
                if (profile.Statistics.IsCompleted(playThru.GetPlayThruType(), allDifficulties[i].Level))
                    progressStars = Mathf.Max(progressStars, allDifficulties[i].Level);
            }
            lvl = progressStars;
        }
        return lvl;
    }

    /// <summary>
    /// Best score among the active profiles, so one strong seated profile decides the result for
    /// everyone.
    /// </summary>
    public int GetProgressStars(CPlayThru playThru)
    {   
       int stars= 0;
        foreach(IProfile profile in GetAllActiveProfiles())
        {
            stars = Mathf.Max(CalculateProgressStars(playThru, profile), stars);
        }  
        return stars;
    }

    public int GetDMMaestroProgressStar()
    {
        int stars = 0;
        foreach (IProfile profile in GetAllActiveProfiles())
        {
            stars = Mathf.Max(stars, DmModeDmStars(profile));
        }
        return stars;
    }

    public int GetDMHeroesProgressStar()
    {
        int stars = 0;
        foreach (IProfile profile in GetAllActiveProfiles())
        {
            stars = Mathf.Max(stars, DmModeHeroStars(profile));
        }
        return stars;
    }

       /// <summary>
       /// Thresholds on matches won as DM: 5 gives 1 star, 15 gives 2 and 50 gives 3; for example,
       /// 20 wins gives 2.
       /// </summary>
       public int DmModeDmStars(IProfile profile)
    {
        if (profile.Statistics.DMMMatchesWon_DM >= 50)
            return 3;
        if (profile.Statistics.DMMMatchesWon_DM >= 15)
            return 2;
        if (profile.Statistics.DMMMatchesWon_DM >= 5)
            return 1;
        return 0;
    }

    /// <summary>
    /// Same thresholds as DmModeDmStars, applied to matches won on the heroes side.
    /// </summary>
    public int DmModeHeroStars(IProfile profile)
    {
        if (profile.Statistics.DMMMatchesWon_Heroes >= 50)
            return 3;
        if (profile.Statistics.DMMMatchesWon_Heroes >= 15)
            return 2;
        if (profile.Statistics.DMMMatchesWon_Heroes >= 5)
            return 1;
        return 0;
    }

    /// <summary>
    /// Sums the progress stars of every EPlayThru value, then adds both DM mode ratings.
    /// </summary>
    public int GetTotalProgressStars(IProfile profile)
    {
        int stars = 0;
        foreach (EPlayThru val in Enum.GetValues(typeof(EPlayThru)))
            stars += CalculateProgressStars(new CPlayThru(val), profile);
         
        return stars + DmModeDmStars(profile) + DmModeHeroStars(profile); 
    }

    /// <summary>
    /// Applied to every cached profile after a disk read.
    /// </summary>
    public void ResolveBundledItems()
    {
        foreach (KeyValuePair<string , CProfileContainer> keyValuePrair  in m_localProfileCache)
            ResolveBundledItems(keyValuePrair.Value);
    }

    /// <summary>
    /// Owned bundles grant all their items and unowned bundles remove theirs, so ownership changes
    /// are reflected on each pass; the NO_BUNDLE entry is skipped.
    /// </summary>
    public void ResolveBundledItems(IProfile profile)
    {
        List<IItemBundle> bundles = CIGSOffersRepository.GetInstance().ItemBundleRepository.GetAllBundles();
        foreach (IItemBundle bundle in bundles)
        {
            if (bundle == CIGSOffersRepository.GetInstance().ItemBundleRepository.NO_BUNDLE)
                continue;

            if (bundle.IsOwned)
                profile.GiveItem(bundle.GetAllItems());
            else {
                profile.RemoveItem(bundle.GetAllItems());
            }
        }
    }

    // Retrieves the dire for the current steam Person
    private string GetProfileDirectory() {
        string steamID = CSteam.GetSteamId();
        if (steamID == string.Empty) steamID = "default";
        return Path.Combine(s_profileDir, steamID);
    }
    // Populates the profile array with all the saved profile from the disk
    private void ReadAllProfilesFromDisk()
    {
        int files=0;
        try{
            files = CSteam.SteamInterface.Cloud.GetFileCount();
        }
        catch{
            Debug.LogError("Steam Not Initialized");
        }
         
        List<CTuple<int, string>> filenames = new List<CTuple<int, string>>();
        for (int i = 0; i < files; i++)
        {
            int size;
            string profilesName = CSteam.SteamInterface.Cloud.GetFileNameAndSize(i, out size);
            profilesName = profilesName.EndsWith(".pfl") ? profilesName : null;
            if(profilesName != null)
                filenames.Add(CTuple.New(size, profilesName));
        }
        for (int i = 0; i < filenames.Count; i++)
        {
            int size = filenames[i].First;
            string name = filenames[i].Second;
            IProfile profile = AttemptDeserialization(name, size);
            // Null results from failed or unsupported files fail this test and are skipped. A GUID
            // already cached keeps its entry, since DeserializeOrReturn has already updated that
            // wrapper.
            if (profile is CProfileContainer)
            {
                CProfileContainer pcintainer = (CProfileContainer)profile;
                if (!m_localProfileCache.ContainsKey(pcintainer.GetGUID())){
                    m_localProfileCache.Add(pcintainer.GetGUID(), pcintainer);
                }
                // Rebinds the statistics to the wrapper rather than the inner CProfile2 it may
                // have been bound to.
                pcintainer.Statistics.SetProfile(pcintainer);
                CAchievement.AwardProfileBasedAchievements(pcintainer);
            }
        }
    }

    /// <summary>
    /// Any exception while reading, decompressing or parsing makes the file count as unreadable,
    /// returning null. Holders with a version other than 2 also yield null.
    /// </summary>
    private IProfile AttemptDeserialization(string path, int size)
    {
        try
        {
            string content = ReadAndDecryptProfile(path, size);

            if (content == string.Empty)
                return null;
            CProfileFileHolder holder = JsonConvert.DeserializeObject<CProfileFileHolder>(content);
            if (holder == null)
                return null;
            IProfile profile = null;
            if (holder.Version == 2)
            {
                profile = DeserializeProfile(holder.Profile);
                SanitizeProfile(profile);
            }
            return profile;
        }
        catch (Exception)
        {
            /* something went wrong*/
            return null; /*DESCARTA*/
        }
    }

    /// <summary>
    /// Reads into a buffer sized from the file listing and decompresses it. A read of zero bytes
    /// returns an empty string, which AttemptDeserialization treats as no profile.
    /// </summary>
    private string ReadAndDecryptProfile(string path, int size)
    {
        System.Text.Encoding encoding = new System.Text.UTF8Encoding(true, true);
        byte[] data = new byte[size];
        int readSize = CSteam.SteamInterface.Cloud.Read(path, data);
        if (readSize > 0)
        {
            data = FromBZip2(data);
            return encoding.GetString(data.ToArray());
        }

        return string.Empty;
    }

    private void SanitizeProfile(IProfile p){ p.Sanitize(); }

    /// <summary>
    /// Inactive means the game controller has no seat for the profile; this may trigger a disk load
    /// through GetAllProfiles.
    /// </summary>
    public IList<IProfile> AllInactiveProfiles()
    {
        IList<IProfile> allProfiles = GetAllProfiles();
        List<IProfile> inactives = new List<IProfile>();
        for (int i = 0; i < allProfiles.Count; i++)
        {
            CGameSeat seat = CGameController.GetInstance().GetSeatByProfile(allProfiles[i]);
            if (seat == null)
                inactives.Add(allProfiles[i]);
        }
        return inactives;
    }
    /// <summary>
    /// A seat counts only when it is full, is mine and has a profile; the DM seat is checked
    /// separately with the same test.
    /// </summary>
    public IList<IProfile> GetAllActiveProfiles()
    {
        // Includes the active profile of the DM seat
        IList<IProfile> actives = new List<IProfile>();
        IList<CGameSeat> allSeats = CGameController.GetInstance().GetAllGameSeats();
 
        foreach (CGameSeat seat in allSeats)
        {
            if (seat.Full && seat.IsMine() && seat.Profile != null)
                actives.Add(seat.Profile);
        }

        CGameSeat dmseat = CGameController.GetInstance().GetDmSeat();
        if (dmseat.Full && dmseat.IsMine() && dmseat.Profile != null)
            actives.Add(dmseat.Profile);

        return actives;
    }

    /// <summary>
    /// Exact, case-sensitive name comparison over all profiles, loading them from disk if the cache
    /// is still empty.
    /// </summary>
    public bool ProfileAlreadyExists(string name)
    {
        IList<IProfile> all_profiles = GetAllProfiles();
        for (int i = all_profiles.Count, k = 0; k < i; k++)
        {
            if (all_profiles[k].ProfileName().Equals(name))
                return true;
        }
        return false;
    }

    // Should be called when adding a new profile, we you should NEVER write on a profile file directly
    public IProfile CreateProfile(string name) {
        if (ProfileAlreadyExists(name)){
            throw new CProfileNameAlreadyExistsException();
        }
        CProfileContainer profile = new CProfileContainer(name);
        if (CSteam.IsInitialized()){
            ResolveBundledItems(profile);
            m_localProfileCache.Add(profile.GetGUID(), profile);
            WriteToDisk(profile);
        }
        return profile;
    }
}
