/*
 * Links the game's purchasable bundles to store offers from the PIGS context and to Steam DLC
 * ownership, through one lazily created instance. The nested item-bundle repository creates
 * bundles on demand as item descriptions name them. Each bundle matches its numeric ID against the
 * fetched offer list to get price data, and it passes buying and ownership checks back to this
 * class. RefreshPigsData fills the offer list and the owned-item list asynchronously. Until those
 * callbacks arrive, lookups find no offer, prices show "Null" and non-Steam bundles report not
 * owned. A separate passport repository exposes one fixed bundle that sends the player to the
 * Steam store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedSteam.SteamTypes;
using SharpPIGS;
using UnityEngine;

public class CIGSOffersRepository : IOffersRepository
{
    private static CIGSOffersRepository m_instance;

    /// <summary>
    /// This stays null until the GetOffers callback delivers a non-null list. It is replaced
    /// wholesale on each refresh.
    /// </summary>
    private List<Offer> m_pigsOffers;
    /// <summary>
    /// This stays null until the GetOwnedItems callback delivers a non-null list. IsOwned treats
    /// null as owning nothing.
    /// </summary>
    private List<OwnedItem> m_ownedPigsOffers;

    private CItemBundleRepository m_itemBundles;
    private IPassportsRepository m_passportRepository;

    private CIGSOffersRepository()
    {
        m_itemBundles = new CItemBundleRepository(this);
        m_passportRepository = new CPassportsRepository(this);
    }

    /// <summary>
    /// The lookup is a linear search that matches offer.id to the bundle's numeric ID. A bundle
    /// built with ID -1, because its name has no mapping, finds nothing unless an offer carries
    /// that id.
    /// </summary>
    Offer IOffersRepository.GetPIGS_Offer(IIGSOffer bundle)
    {
        if (m_pigsOffers == null || m_pigsOffers.Count == 0)
            return null;

        return m_pigsOffers.Find(
                offer =>
                {
                    return (offer.id == bundle.ID);
                });
    }

    /// <summary>
    /// A true result only means the offer was found and a Steam purchase was started. It does not
    /// mean the purchase finished.
    /// </summary>
    bool IOffersRepository.BuyOffer(IIGSOffer item)
    {
        Offer p_priceOffer = ((IOffersRepository)this).GetPIGS_Offer(item);

        if (p_priceOffer == null)
            return false;

        CPigs.GetContext().StartSteamPurchase(new List<Offer>() { p_priceOffer });

        return true;
    }

    /// <summary>
    /// The checks run in order. First, any bundle except ITENS_PACK, NO_BUNDLE and BETA counts as
    /// owned when the game is not free-to-play and one specific DLC is installed. Short-circuiting
    /// means the DLC query runs only when the earlier conditions pass. Next, Steam bundles count as
    /// owned when Steam is not initialized. Otherwise GRIMOIRE_PACK_01 and BETA each need their own
    /// DLC. Every other bundle is matched against the owned PIGS items.
    /// </summary>
    bool IOffersRepository.IsOwned(IIGSOffer bundle)
    {
        if (!bundle.Name.Equals("ITENS_PACK") && !bundle.Name.Equals("NO_BUNDLE") && !bundle.Name.Equals("BETA") && !CGameController.GetInstance().IsFreeToPlay() &&
            CSteam.SteamInterface.Apps.BIsDlcInstalled(new AppID(228423ul)))
        {
            return true;
        }

        if (bundle.IsFromSteam)
        {
            if (CSteam.IsInitialized())
            {
                if (bundle.Name == "GRIMOIRE_PACK_01" && CSteam.SteamInterface.Apps.BIsDlcInstalled(new AppID(228421ul)))
                {
                    return true;
                }
                else if (bundle.Name == "BETA" && CSteam.SteamInterface.Apps.BIsDlcInstalled(new AppID(228422ul)))
                {
                    return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            if (m_ownedPigsOffers == null)
                return false;
            // PIGSid comes from the matching offer's presentationKey, so a correct match depends
            // on the offer list being loaded as well as the owned list.
            return m_ownedPigsOffers.Any(pigsItem => bundle.PIGSid == pigsItem.itemtype);
        }
    }

    /// <summary>
    /// This name list differs from the ID map in CItemBundleRepository. BETA and GRIMOIRE_PACK_01
    /// appear only here, and the TEST_BUNDLE entries appear only there.
    /// </summary>
    public static List<string> __GetAllPossibleBundleNamesForEditorDontUseAnywhereElse()
    {
        return new List<string>()
        {
            "NO_BUNDLE",
            "BETA",
            "GRIMOIRE_PACK_01",
            "ITENS_PACK",

            "CLASSIC_DUNGEON",
            "OZ",
            "AMAZING",
            "EGYPTIAN",

            "MAGE_WEAPON_01",
            "ROGUE_WEAPON_01",
            "WARRIOR_WEAPON_01",

            "SPAWNER_PACK",
            

            "BLIZZARD_FALLS_MONSTERS"                  
        };
    }

    /// <summary>
    /// The first call builds the instance, and its constructor creates both sub-repositories with
    /// this instance as their parent.
    /// </summary>
    public static CIGSOffersRepository GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CIGSOffersRepository();
        }
        return m_instance;
    }

    public IItemBundleRepository ItemBundleRepository
    {
        get
        {
            return m_itemBundles;
        }
    }

    public IPassportsRepository PassportRepository
    {
        get
        {
            return m_passportRepository;
        }
    }

    /// <summary>
    /// Without a PIGS context nothing is requested and the cached lists keep their current
    /// contents. The two requests are independent, so either list may arrive first. A null result
    /// in a callback leaves that list unchanged.
    /// </summary>
    public void RefreshPigsData()
    {
        if (CPigs.GetContext() == null)
            return;
            Debug.Log("Starting PIGS requests...");


        CPigs.GetContext().GetOffers(null, (List<Offer> p_offers, object userData) =>
        {
            Debug.LogWarning("Offers: ");

            if (p_offers == null)
                return;

            m_pigsOffers = new List<Offer>(p_offers);

            foreach (Offer offer in m_pigsOffers)
            {
                Debug.Log("" + offer.presentationKey + " = " + offer.id + " Currency: " + offer.currency);
            }
        });

        CPigs.GetContext().GetOwnedItems(null, (List<OwnedItem> p_list, object userData) =>
        {
            Debug.LogWarning("My items:");

            if (p_list == null)
                return;

            m_ownedPigsOffers = new List<OwnedItem>(p_list);

            foreach (var item in m_ownedPigsOffers)
            {
                Debug.Log(item.itemtype + " = " + item.instanceid);
            }
        });
    }

    /// <summary>
    /// Every property re-runs the parent's offer lookup on each access, so values follow the latest
    /// refresh without caching. A single Price read searches the offer list up to three times.
    /// </summary>
    private abstract class CIGSOffer : IIGSOffer
    {
        private string m_name;
        protected IOffersRepository m_parent;

        public CIGSOffer(string name, IOffersRepository parent, int id)
        {
            m_name = name;
            m_parent = parent;
            ID = id;
        }

        protected Offer PIGSOffer
        {
            get
            {
                return m_parent.GetPIGS_Offer(this);
            }
        }

        public string PIGSid
        {
            get
            {
                return PIGSOffer != null ? PIGSOffer.presentationKey : string.Empty;
            }
        }

        public int ID
        {
            get;
            private set;
        }

        public string Name
        {
            get { return m_name; }
        }

        public string Price
        {
            get
            {
                return PIGSOffer != null ? PIGSOffer.priceAmount.ToString() + " " + PIGSOffer.currency : "Null";
            }
        }

        public bool IsDiscounted
        {
            get
            {
                return PIGSOffer != null ? PIGSOffer.isDiscounted : false;
            }
        }

        public string BasePrice
        {
            get
            {
                return PIGSOffer != null ? PIGSOffer.undiscountedPriceAmount.ToString() + " " + PIGSOffer.currency : "Null";
            }
        }

        public int Discount
        {
            get
            {
                // This is the percentage saved, truncated to an int. For example, an undiscounted
                // price of 20 and a price of 15 give (20 - 15) * 100 / 20 = 25.
                return PIGSOffer != null ? (int)((PIGSOffer.undiscountedPriceAmount - PIGSOffer.priceAmount) * 100 / PIGSOffer.undiscountedPriceAmount) : 0;
            }
        }

        public bool Buy()
        {
            return m_parent.BuyOffer(this);
        }

        public bool IsOwned
        {
            get
            {
                return m_parent.IsOwned(this);
            }
        }

        public abstract bool IsPurchasable { get; }

        public abstract bool IsUseless { get; }

        public abstract bool IsFromSteam { get; }
    }


    /// <summary>
    /// Bundles are keyed by name. The repository starts with only NO_BUNDLE and grows as item
    /// descriptions name new bundles. m_bundlePIG_ID turns a bundle name into the numeric ID that
    /// is compared with offer ids.
    /// </summary>
    private class CItemBundleRepository : IItemBundleRepository
    {
        private Dictionary<string, CItemBundle> m_bundles;
        private CIGSOffersRepository m_parent;

        private Dictionary<string, int> m_bundlePIG_ID;

        public CItemBundleRepository(CIGSOffersRepository parent)
        {
            m_bundles = new Dictionary<string, CItemBundle>();
            m_bundlePIG_ID = new Dictionary<string, int>
            {
                { "TEST_BUNDLE_02", 70000},
                {"TEST_BUNDLE_01", 70001},
                {"NO_BUNDLE", 70002},
                {"ITENS_PACK", 70003},

                {"CLASSIC_DUNGEON", 70005},
                {"OZ", 70006},
                {"AMAZING", 70007},
                {"EGYPTIAN", 70008},

                {"MAGE_WEAPON_01", 70009},
                {"ROGUE_WEAPON_01", 70010},
                {"WARRIOR_WEAPON_01", 70011},

                {"SPAWNER_PACK", 70017},
                {"BLIZZARD_FALLS_MONSTERS", 70018}
            };

            m_parent = parent;
            m_bundles.Add("NO_BUNDLE", new CItemBundle("NO_BUNDLE", parent, -1));
        }

        /// <summary>
        /// Each read picks a fresh random bundle from those not owned and purchasable, and returns
        /// null when none remain. GetAllBundles returns a new list, so RemoveAll does not touch the
        /// dictionary.
        /// </summary>
        public IItemBundle FeaturedBundle
        {
            get
            {
                List<IItemBundle> allBundles = GetAllBundles();
                allBundles.RemoveAll(bundle =>
                {
                    return bundle.IsOwned ||
                    !bundle.IsPurchasable;
                });

                if (allBundles.Count > 0)
                {
                    IItemBundle bundle = allBundles[UnityEngine.Random.Range(0, allBundles.Count)];
                    return bundle;
                }

                return null;
            }
        }

        public IItemBundle NO_BUNDLE
        {
            get
            {
                return m_bundles["NO_BUNDLE"];
            }
        }

        public List<IItemBundle> GetAllBundles()
        {
            return m_bundles.Values.Cast<IItemBundle>().ToList();
        }

        /// <summary>
        /// The "(Clone)" suffix is stripped so that instantiated objects map to the same item id,
        /// which means p_itemId must not be null. A null or empty bundleId returns NO_BUNDLE
        /// without recording the item. An unseen bundle name is created with its mapped ID, or -1
        /// if unmapped, and then keeps the item once. For example, ("Axe(Clone)", "OZ") creates
        /// bundle OZ with ID 70006 holding "Axe".
        /// </summary>
        public IItemBundle __onlyUseOnGetDescription__GetItemBundle(string p_itemId, string bundleId)
        {
            CItemBundle p_bundle = null;
            string itemId = p_itemId.Replace("(Clone)", string.Empty);

            if (string.IsNullOrEmpty(bundleId))
            {
                return this.NO_BUNDLE;
            }

            if (!m_bundles.TryGetValue(bundleId, out p_bundle))
            {
                int id;

                if (!m_bundlePIG_ID.TryGetValue(bundleId, out id))
                {
                    id = -1;
                }

                p_bundle = new CItemBundle(bundleId, m_parent, id);
                m_bundles.Add(bundleId, p_bundle);
            }
            p_bundle.AddItem(itemId);
            return p_bundle;
        }

        private class CItemBundle : CIGSOffer, IIGSOffer, IItemBundle
        {
            /// <summary>
            /// Item ids are kept unique by AddItem, so Contains and GetAllItems see each id once.
            /// </summary>
            private List<string> m_itemIds = new List<string>();

            public CItemBundle(string name, CIGSOffersRepository parent, int id)
                : base(name, parent, id)
            {

            }

            public void AddItem(string p_itemID)
            {
                if (!m_itemIds.Contains(p_itemID))
                {
                    m_itemIds.Add(p_itemID);
                }
            }

            public bool Contains(IItemDescription item)
            {
                return m_itemIds.Contains(item.Id);
            }

            /// <summary>
            /// Each stored id is resolved through CItemController at call time. A new list is built
            /// on every call.
            /// </summary>
            public IList<IItemDescription> GetAllItems()
            {
                List<IItemDescription> items = new List<IItemDescription>();
                foreach (string item in m_itemIds)
                {
                    IItemDescription p_description = CItemController.GetInstance().GetItemDescription(item);
                    items.Add(p_description);
                }
                return items;
            }

            /// <summary>
            /// Two bundles are equal when they are the same object or when the other object is any
            /// IItemBundle with the same name.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (base.Equals(obj))
                {
                    return true;
                }

                IItemBundle b = obj as IItemBundle;
                if (b != null)
                {
                    return b.Name == this.Name;
                }

                return false;
            }

            public override string ToString()
            {
                return this.Name;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Four names are excluded here, which also keeps them out of FeaturedBundle.
            /// </summary>
            public override bool IsPurchasable
            {
                get { return !Name.Equals("GRIMOIRE_PACK_01") && !Name.Equals("BETA") && !Name.Equals("ITENS_PACK") && !Name.Equals("NO_BUNDLE"); }
            }

            /// <summary>
            /// Every bundle except BLIZZARD_FALLS_MONSTERS and SPAWNER_PACK reports true.
            /// </summary>
            public override bool IsUseless
            {
                get
                {
                    return !Name.Equals("BLIZZARD_FALLS_MONSTERS") && !Name.Equals("SPAWNER_PACK");
                }
            }

            /// <summary>
            /// Only these two names take the Steam branch of IsOwned. Every other bundle is checked
            /// against the owned PIGS items.
            /// </summary>
            public override bool IsFromSteam
            {
                get
                {
                    return Name.Equals("GRIMOIRE_PACK_01") || Name.Equals("BETA");
                }
            }
        }
    }


    private class CPassportsRepository : IPassportsRepository
    {
        private const string m_filePath = "pigsPassportCache";

        private static CPassportsRepository m_instance;

        private IPassportBundle m_allPassports;

        private IOffersRepository m_parent;

        public CPassportsRepository(IOffersRepository parent)
        {
            this.m_parent = parent;
            // One bundle covers all three play-thrus, and GetAllPassportBundles wraps that single
            // instance in a new array on each call.
            m_allPassports = new CPassportBundle(CPlayThru.ARCANE_KINGDOM, CPlayThru.CANNIBAL_KINGDOM, CPlayThru.INFINITE_DUNGEON);
        }

        public IList<IPassportBundle> GetAllPassportBundles()
        {
            return new IPassportBundle[] { this.m_allPassports };
        }

        /// <summary>
        /// This bundle has no store offer, so the ID, PIGSid and price members throw
        /// NotSupportedException. Callers must check IsFromSteam or the type before reading them.
        /// Ownership is simply the opposite of free-to-play.
        /// </summary>
        private class CPassportBundle : IIGSOffer, IPassportBundle
        {
            public CPassportBundle(params CPlayThru[] playTrhu)
            {
                PlayThrus = playTrhu;
            }

            public bool IsPurchasable { get { return true; } }


            public bool IsUseless { get { return false; } }

            public bool IsFromSteam { get { return true; } }

            /// <summary>
            /// Buy only opens the Steam store page and returns false, because the purchase happens
            /// outside the game.
            /// </summary>
            public bool Buy()
            {
                CSteam.OpenSteamBrowserURL("http://store.steampowered.com/app/254270/");
                return false;
            }

            public string PIGSid
            {
                get { throw new NotSupportedException(); }
            }

            public int ID
            {
                get { throw new NotSupportedException(); }
            }

            public string Name
            {
                get { return "ALL_ACCESS_DLC"; }
            }

            public string Price
            {
                get { throw new NotSupportedException(); }
            }

            public bool IsDiscounted
            {
                get { throw new NotSupportedException(); }
            }

            public string BasePrice
            {
                get { throw new NotSupportedException(); }
            }

            public int Discount
            {
                get { throw new NotSupportedException(); }
            }

            public bool IsOwned
            {
                get { return !(CGameController.GetInstance().IsFreeToPlay()); }
            }

            public CPlayThru[] PlayThrus
            {
                get;
                private set;
            }
        }
    }
}
