// Stand-in for the publisher's in-game-store client SharpPIGS (PIGSContext, Offer, OwnedItem, EMode, IHTTPService): only
// the members the game calls. The store is a billing service and is not rebuilt; it answers "unpaid":
// - GetOffers answers at once with the stand-in's own small list of offers (ids and presentation keys of bundles the
//   game names in CIGSOffersRepository);
// - GetOwnedItems answers at once with no owned items;
// - StartSteamPurchase hands the purchase to the Steam stand-in, whose user declines it, so no purchase ever
//   completes, and FinalizeSteamPurchase has no order to finalize and throws.
// Stand-in only: PIGSContext.MarkOwnedForTest(itemtype) / ClearOwnedForTest() let a test's own call mark an item owned;
// nothing in the game or the host may call them.
using System;
using System.Collections.Generic;

namespace SharpPIGS
{
    public enum EMode
    {
        EXECUTION_MODE_TEST
    }

    /// <summary>The HTTP transport the store client talks through (the game's CWWWHTTPService).</summary>
    public interface IHTTPService
    {
        void SetUserAgent(string p_userAgent);
        string GET(string p_URI);
        string POST(string p_URI, string p_payload);
        void AsyncGET(string p_URI, Action<string> p_callback);
        void AsyncPOST(string p_URI, string p_payload, Action<string> p_callback);
        void AnswerCallbacks();
    }

    /// <summary>An item on sale: id is the game's bundle id, presentationKey the item type an owned copy carries.</summary>
    public class Offer
    {
        public int id;
        public string presentationKey;
        public decimal priceAmount;
        public decimal undiscountedPriceAmount;
        public string currency;
        public bool isDiscounted;
    }

    public class OwnedItem
    {
        public string instanceid;
        public string itemtype;
    }

    public class PIGSContext
    {
        private static readonly List<OwnedItem> s_ownedForTest = new List<OwnedItem>();

        /// <summary>The stand-in talks to no server, so it keeps none of these.</summary>
        public PIGSContext(string game, string version, string userId, string appId, string language, IHTTPService http, EMode mode)
        {
        }

        public void GetOffers(object userData, Action<List<Offer>, object> callback)
        {
            callback(new List<Offer>()
            {
                NewOffer(70005, "CLASSIC_DUNGEON", 2.99m, 2.99m),
                NewOffer(70006, "OZ", 2.99m, 2.99m),
                NewOffer(70009, "MAGE_WEAPON_01", 1.99m, 1.99m),
                NewOffer(70017, "SPAWNER_PACK", 2.24m, 2.99m)
            }, userData);
        }

        /// <summary>No items are owned, except those a test marked.</summary>
        public void GetOwnedItems(object userData, Action<List<OwnedItem>, object> callback)
        {
            callback(new List<OwnedItem>(s_ownedForTest), userData);
        }

        /// <summary>Starts the purchase at Steam for this user, who declines it: it never completes.</summary>
        public void StartSteamPurchase(List<Offer> offers)
        {
            ManagedSteam.Steam.MicroTxnStarted();
        }

        /// <summary>No purchase is ever authorized, so there is no order to finalize.</summary>
        public void FinalizeSteamPurchase(string orderId, object userData, Action<List<OwnedItem>, object> callback)
        {
            throw new InvalidOperationException("PIGS: no purchase with order " + orderId + ".");
        }

        /// <summary>Stand-in only, for tests: GetOwnedItems answers an owned item of this type from now on.</summary>
        public static void MarkOwnedForTest(string itemtype)
        {
            OwnedItem item = new OwnedItem();
            item.instanceid = "test-" + (s_ownedForTest.Count + 1);
            item.itemtype = itemtype;
            s_ownedForTest.Add(item);
        }

        /// <summary>Stand-in only, for tests: forgets every item MarkOwnedForTest marked.</summary>
        public static void ClearOwnedForTest()
        {
            s_ownedForTest.Clear();
        }

        private static Offer NewOffer(int id, string presentationKey, decimal price, decimal undiscountedPrice)
        {
            Offer offer = new Offer();
            offer.id = id;
            offer.presentationKey = presentationKey;
            offer.priceAmount = price;
            offer.undiscountedPriceAmount = undiscountedPrice;
            offer.currency = "USD";
            offer.isDiscounted = price < undiscountedPrice;
            return offer;
        }
    }
}
