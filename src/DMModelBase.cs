/*
 * Defines four image-box models drawn with immediate-mode GUI for a deck-building view, sharing
 * overlay drawing from CDMModelBase. Each model loads its artwork from a FakeCards resource path
 * in its constructor. On every Draw it paints the artwork, then a DLC badge when the item belongs
 * to a bundle, then a lock with the gold cost when the seat's profile does not own it, and last a
 * selected frame when the deck view's deck already uses it. Later GUI calls paint over earlier
 * ones, so this order sets the stacking. Each model records its last drawn rectangle for tooltip
 * placement.
 */
using UnityEngine;
using System;

public abstract class CDMModelBase
{
    /// <summary>
    /// Source of the current deck, read on every draw to decide whether the selected frame is
    /// shown.
    /// </summary>
    protected CDeckViewAddapter m_deckViewAddapter;
    protected Texture2D m_blockedTexture;
    protected Texture2D m_blockedCantBuyTexture;
    protected Texture2D m_selectedTexture;
    protected Texture2D m_dlcTexture;
    /// <summary>
    /// One label per model, reused by every DrawEvilLock call, so style changes made there persist
    /// between draws.
    /// </summary>
    protected CLabelInstance m_label;

    public CDMModelBase(CDeckViewAddapter deckAddapter)
    {
        m_label = new CLabelInstance();
        GUIStyle styleLabel = new GUIStyle();
        styleLabel.font = Resources.Load("Fonts/BD_Cartoon_Shout", typeof(UnityEngine.Font)) as Font;
        m_label.SetStyle(styleLabel);
        m_label.m_fontSize = 20;
        m_label.LastOverlay.m_shadowIterations = 8;
        m_label.LastOverlay.m_shadowDistanceRelative = 0.1f;
        m_label.LastOverlay.m_shadowColor = Color.black;
        m_deckViewAddapter = deckAddapter;

        m_blockedCantBuyTexture = Resources.Load("CantBuy_Card_DM", typeof(UnityEngine.Texture2D)) as Texture2D;
        m_blockedTexture = Resources.Load("Locked_Card_DM", typeof(UnityEngine.Texture2D)) as Texture2D;
        m_selectedTexture = Resources.Load("Selected_Card_DM", typeof(UnityEngine.Texture2D)) as Texture2D;
        // DLCtexture is virtual, so for trait and possession-ability models this call already
        // returns their DLC_DM override, while cards and commanders load DLC_Card_DM.
        m_dlcTexture = Resources.Load(DLCtexture, typeof(UnityEngine.Texture2D)) as Texture2D;
    }

    public virtual string DLCtexture
    {
        get { return "DLC_Card_DM"; }
    }

    /// <summary>
    /// Falls back to a box reading DLC when the badge texture failed to load.
    /// </summary>
    public void DrawDLC(ref Rect rect)
    {
        if (m_dlcTexture != null)
        {
            GUI.DrawTexture(rect, m_dlcTexture, ScaleMode.StretchToFill, true);
        }
        else
        {
            GUI.Box(rect, "DLC");
        }
    }

    /// <summary>
    /// canBuy picks both the lock texture and the price colour: white on the plain lock, red on the
    /// cannot-buy lock.
    /// </summary>
    public void DrawEvilLock(ref Rect rect, int val, bool canBuy)
    {
        Texture2D texture = canBuy ? m_blockedTexture : m_blockedCantBuyTexture;
        if (texture != null)
        {
            GUI.DrawTexture(rect, texture, ScaleMode.StretchToFill, true);
        }
        else
        {
            GUI.Box(rect, string.Empty);
        }

        // The label scales with the card height against 150, so a 170-high rect gives about 1.13;
        // zero or negative heights keep the previous scale.
        if (rect.height > 0)
        {
            m_label.SetScale(Vector2.one * (rect.height / 150));
        }

        // Replaces the 0.1 shadow distance set in the constructor, and because the label is shared
        // it stays 0 for later draws.
        m_label.LastOverlay.m_shadowDistanceRelative = 0;
        m_label.m_color = canBuy ? Color.white : Color.red;
        // For a 115x170 rect at the origin, x becomes about 19.2, width about 95.8, y 82.45 and
        // height 85, so the price sits in the lower half, inset from the left edge.
        Rect labelRect = rect;
        labelRect.x += labelRect.width / 6;
        labelRect.width = 5 * labelRect.width / 6;
        labelRect.y += 97 * rect.height / 200;
        labelRect.height = rect.height / 2;
        m_label.Draw(ref labelRect, val.ToString());
    }

    public void DrawSelected(ref Rect rect)
    {
        if (m_selectedTexture != null)
        {
            GUI.DrawTexture(rect, m_selectedTexture, ScaleMode.StretchToFill, true);
        }
        else
        {
            // Without the texture, three stacked empty boxes mark the selection instead.
            GUI.Box(rect, string.Empty);
            GUI.Box(rect, string.Empty);
            GUI.Box(rect, string.Empty);
        }
    }
}

/// <summary>
/// Model for a single card; unlike the other three it looks up its item description by the card's
/// name and tests deck membership by card type.
/// </summary>
public class CDMCardModel : CDMModelBase, IImageBoxModel
{
    private Rect m_lastRect;
    private CDMCard m_card;
    private Texture2D m_texture;
    private Texture2D m_costTexture;

    public CDMCardModel(CDMCard card, CDeckViewAddapter deckAddapter) 
        : base(deckAddapter)
    {  
        m_card = card;

        string path = string.Empty;
        // For squad spawn cards the artwork path also includes the monster prefab name, giving
        // FakeCards/<card type>_<prefab name>; other cards use the type name alone.
        if (card is CDMSquadSpawnCard)
        {
            path = "FakeCards/" + card.GetType().ToString()+"_"+((CDMSquadSpawnCard)card).m_monsterPrefab.name;
        }
        else
        {
            path = "FakeCards/" + card.GetType().ToString();
        }
        
        m_texture = (Texture2D)Resources.Load(path, typeof(Texture2D));

        // A cost of 0 loads no number texture, so no cost digit is drawn; a cost of 3 loads
        // Fonts/Numbers/3.
        if (m_card.m_useCost != 0)
        {
            string file = "Fonts/Numbers/" + m_card.m_useCost;
            m_costTexture = (Texture2D)Resources.Load(file, typeof(Texture));
        }
    }

    public CDMCard Card
    {
        get { return m_card; }
    }

    public void Draw(CWidget drawer, ref Rect onScreenRect, ref Rect mask)
    {
        // Recorded before drawing so GetLastDrawnArea reports where the card was painted.
        m_lastRect = new Rect(onScreenRect);
        Rect drawRect = onScreenRect;

        // The profile and item description are fetched on every draw, so ownership and price
        // changes show on the next repaint without rebuilding the model.
        IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;

        CDMItemDescription itemDescription = CItemController.GetInstance().GetItemDescription<CDMItemDescription>(Card.name);

        if (m_texture != null)
        {
            GUI.DrawTexture(drawRect, m_texture, ScaleMode.StretchToFill, true);
        }
        else
        {
            GUI.Label(drawRect, "X");
        }

        if (m_costTexture != null)
        {
            GUI.DrawTexture(PrepareCostRect(ref drawRect), m_costTexture, ScaleMode.StretchToFill, true);
        }
        
        // Items whose bundle differs from NO_BUNDLE get the DLC badge.
        if (!itemDescription.Bundle.Equals(CIGSOffersRepository.GetInstance().ItemBundleRepository.NO_BUNDLE))
        {
            DrawDLC(ref drawRect);
        }

        if (!profile.HasItem(itemDescription))
        {
            DrawEvilLock(ref onScreenRect, itemDescription.GoldCost, CItemController.GetInstance().CanBuy(profile, itemDescription));
        }

        if (m_deckViewAddapter.DMDeck.Contains(Card.GetCardType(), Card))
        {
            DrawSelected(ref drawRect);
        }
    }

    /// <summary>
    /// Places the cost digit relative to the card: for a 115x170 card at the origin the rect is x
    /// 46, width 24.15, y 132.6 and height 27.2.
    /// </summary>
    protected Rect PrepareCostRect(ref Rect p_cardRect)
    {
        return new Rect
        {
            x = p_cardRect.x + p_cardRect.width * 0.4f,
            width = p_cardRect.width * 0.21f,
            y = p_cardRect.y + p_cardRect.height * 0.78f,
            height = p_cardRect.height * 0.16f
        };
    }

    public bool Click(ref Vector2 onScreenPoint)
    {
        return true;
    }

    /// <summary>
    /// Hover tooltips come from CDMCardsTabAdapter's mouse-in handler, which reads
    /// GetLastDrawnArea, so this model does nothing here.
    /// </summary>
    public void MouseIn()
    {
    }

    public void MouseOut()
    {
    }


    /// <summary>
    /// All zeros until the first Draw.
    /// </summary>
    public Rect GetLastDrawnArea()
    {
        return m_lastRect;
    }
}

/// <summary>
/// Model for a trait; its artwork, item description and selected state are all keyed by the trait's
/// enum name.
/// </summary>
public class CDMTraitsModel : CDMModelBase, IImageBoxModel
{
    private Rect m_lastDrawArea;
    private Texture2D m_texture;
    private EDMTrait m_trait;

    public CDMTraitsModel(EDMTrait trait, CDeckViewAddapter deckAddapter)
        :base(deckAddapter)
    {
        Trait = trait;
        string path = "FakeCards/" + Trait.ToString();
        
        m_texture = (Texture2D)Resources.Load(path, typeof(Texture2D));
    }

    public EDMTrait Trait
    { 
        get { return m_trait; }

        // Setting the trait also looks up its item description, so DMItem always matches Trait;
        // the constructor assigns through this setter to get that lookup.
        private set
        {
            m_trait = value;
            DMItem=CItemController.GetInstance().GetItemDescription(m_trait.ToString());
        }
    }

    public IItemDescription DMItem
    {
        get;
        private set;
    }

    public override string DLCtexture
    {
        get { return "DLC_DM"; }
    }

    public void Draw(CWidget drawer, ref Rect onScreenRect, ref Rect mask)
    {
        // The description is cast to the trait-specific type to reach its Trait; DMItem, set by
        // the property setter, supplies the bundle check below.
        CDMTraitItemDescription itemDescription = (CDMTraitItemDescription)CItemController.GetInstance().GetItemDescription<CDMItemDescription>(Trait.ToString());
        IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
                
        m_lastDrawArea = onScreenRect;
        if (m_texture != null)
        {
            GUI.DrawTexture(onScreenRect, m_texture, ScaleMode.StretchToFill, true);
        }
        else
        {
            GUI.Label(onScreenRect, "X");
        }
        
        if (!DMItem.Bundle.Equals(CIGSOffersRepository.GetInstance().ItemBundleRepository.NO_BUNDLE))
        {
            DrawDLC(ref onScreenRect);
        }

        if (!profile.HasItem(itemDescription))
        {
            DrawEvilLock(ref onScreenRect, itemDescription.GoldCost, CItemController.GetInstance().CanBuy(profile, itemDescription));
        }
        
        // Selected when this is the deck's trait.
        if (m_deckViewAddapter.DMDeck.Trait == itemDescription.Trait)
        {
            DrawSelected(ref onScreenRect);
        }
    }

    public bool Click(ref Vector2 onScreenPoint)
    {       
        return true;
    }

    public void MouseIn()
    {
    }

    public void MouseOut()
    {
    }


    public Rect GetLastDrawnArea()
    {
        return m_lastDrawArea;
    }
}

/// <summary>
/// Model for a possession ability, built like the trait model but compared against the deck's
/// PossessAbility.
/// </summary>
public class CDMPossessionAbilityModel : CDMModelBase, IImageBoxModel
{
    private Rect m_lastDrawArea;
    private Texture2D m_texture;
    private EDMPossessionAbilities m_possessionAbility;

    public CDMPossessionAbilityModel(EDMPossessionAbilities possession, CDeckViewAddapter deckAddapter)
        : base(deckAddapter)
    {
        PossessionAbility = possession;
        string path = "FakeCards/" + PossessionAbility.ToString();
        
        m_texture = (Texture2D)Resources.Load(path, typeof(Texture2D));
    }

    public EDMPossessionAbilities PossessionAbility
    {
        get { return m_possessionAbility; }

        // As with the trait setter, keeps DMItem in step with the ability.
        private set
        {
            m_possessionAbility = value;
            DMItem = CItemController.GetInstance().GetItemDescription(m_possessionAbility.ToString());
        }
    }

    public IItemDescription DMItem
    {
        get;
        private set;
    }

    public override string DLCtexture
    {
        get { return "DLC_DM"; }
    }

    public void Draw(CWidget drawer, ref Rect onScreenRect, ref Rect mask)
    {
        CDMPossessAbilityDescription itemDescription = (CDMPossessAbilityDescription)CItemController.GetInstance().GetItemDescription<CDMItemDescription>(PossessionAbility.ToString());
        IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;

        m_lastDrawArea = onScreenRect;
        if (m_texture != null)
        {
            GUI.DrawTexture(onScreenRect, m_texture, ScaleMode.StretchToFill, true);
        }
        else
        {
            GUI.Label(onScreenRect, "X");
        }
                
        if (!DMItem.Bundle.Equals(CIGSOffersRepository.GetInstance().ItemBundleRepository.NO_BUNDLE))
        {
            DrawDLC(ref onScreenRect);
        }

        if (!profile.HasItem(itemDescription))
        {
            DrawEvilLock(ref onScreenRect, itemDescription.GoldCost, CItemController.GetInstance().CanBuy(profile, itemDescription));
        }

        if (m_deckViewAddapter.DMDeck.PossessAbility == itemDescription.PossessAbility)
        {
            DrawSelected(ref onScreenRect);
        }
    }


    public bool Click(ref Vector2 onScreenPoint)
    {
        return true;
    }

    public void MouseIn()
    {
    }

    public void MouseOut()
    {
    }


    public Rect GetLastDrawnArea()
    {
        return m_lastDrawArea;
    }
}


/// <summary>
/// Model for a commander, compared against the deck's Boss; it does not override DLCtexture, so it
/// loads DLC_Card_DM.
/// </summary>
public class CDMCommanderModel : CDMModelBase, IImageBoxModel
{
    private Rect m_lastDrawArea;
    private Texture2D m_texture;
    private EDMCommander m_commander;

    public CDMCommanderModel(EDMCommander commander, CDeckViewAddapter deckAddapter)
        : base(deckAddapter)
    {
        Commander = commander;
        string path = "FakeCards/" + Commander.ToString();
        
        m_texture = (Texture2D)Resources.Load(path, typeof(Texture2D));
    }

    public EDMCommander Commander
    {
        get { return m_commander; }
        
        private set
        {
            m_commander = value;
            DMItem = CItemController.GetInstance().GetItemDescription(m_commander.ToString());
        }
    }

    public IItemDescription DMItem
    {
        get;
        private set;
    }

    public void Draw(CWidget drawer, ref Rect onScreenRect, ref Rect mask)
    {
        // The cast to the commander-specific description gives access to Commander for the
        // selection check below.
        CDMCommanderItemDescription itemDescription = (CDMCommanderItemDescription)CItemController.GetInstance().GetItemDescription<CDMItemDescription>(Commander.ToString());
        IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;

        m_lastDrawArea = onScreenRect;
        if (m_texture != null)
        {
            GUI.DrawTexture(onScreenRect, m_texture, ScaleMode.StretchToFill, true);
        }
        else
        {
            GUI.Label(onScreenRect, "X");
        }

        if (!DMItem.Bundle.Equals(CIGSOffersRepository.GetInstance().ItemBundleRepository.NO_BUNDLE))
        {
            DrawDLC(ref onScreenRect);
        }
        
        if (!profile.HasItem(itemDescription))
        {
            DrawEvilLock(ref onScreenRect, itemDescription.GoldCost, CItemController.GetInstance().CanBuy(profile, itemDescription));
        }

        if (m_deckViewAddapter.DMDeck.Boss == itemDescription.Commander)
        {
            DrawSelected(ref onScreenRect);
        }
    }

    public bool Click(ref Vector2 onScreenPoint)
    {
        return true;
    }

    public void MouseIn()
    {
    }

    public void MouseOut()
    {
    }


    public Rect GetLastDrawnArea()
    {
        return m_lastDrawArea;
    }
}
