/*
 * Builds the items an image box draws on a deck screen: a card, a trait or a commander, each with
 * a texture loaded from Resources by its type or enum name. Draw paints the item, enlarged while
 * hovered, adds a cost badge for cards with a cost, and after a short hover fills and shows the
 * shared tooltip widget. MouseIn and MouseOut drive the hover state. CDeckChangedEvent carries a
 * deck's info to listeners.
 */
using UnityEngine;

public class CDeckChangedEvent : CEvent
{
    public CDMDeckInfo m_deckInfo;

    public CDeckChangedEvent(CWidget sender, CDMDeckInfo deck) : base(sender)
    { m_deckInfo = deck; }
}

public class CDeckModel : IImageBoxModel
{
    private Rect m_lastDraw;
    private Texture2D m_texture;
    private Texture2D m_costTexture;

    private EDMTrait m_trait;
    private CDMCard m_card;
    private bool m_isTrait;
    private bool m_isCommander;
    private EDMCommander m_commander;
    private float m_mouseTime = -10;
    private bool m_onMouse;
    private CWidget m_tooltip;
    private CDMDeckInfo m_deckInfo;

    public CDeckModel(CDMCard card, CWidget tooltip, CDMDeckInfo deck)
    {
        this.m_card = card;
        this.m_deckInfo = deck;
        string path = "";

        // For squad spawn cards the monster prefab name is appended, which gives one texture per
        // monster rather than one per card class.
        if (card is CDMSquadSpawnCard)
        {
            path= "FakeCards/" + card.GetType().ToString() + "_" + ((CDMSquadSpawnCard)card).m_monsterPrefab.name;
        }
        else
        {
            path = "FakeCards/" + card.GetType().ToString();
        }
        m_texture = Resources.Load(path, typeof(Texture2D)) as Texture2D;

        m_tooltip = tooltip;

        // Cards with zero cost get no badge; otherwise the cost number selects a texture under
        // Fonts/Numbers.
        if (m_card.m_useCost != 0)
        {
            string costTexPath = "Fonts/Numbers/" + m_card.m_useCost;
            m_costTexture = (Texture2D)Resources.Load(costTexPath, typeof(Texture));
        }
    }

    public CDeckModel(EDMTrait trait, CWidget tooltip)
    {
        Trait = trait;
        m_texture = Resources.Load("FakeCards/" + trait.ToString(), typeof(Texture2D)) as Texture2D;
        m_isTrait = true;
        m_tooltip = tooltip;
    }

    public CDeckModel(EDMCommander boss, CWidget tooltip)
    {
        m_texture = Resources.Load("FakeCards/" + boss.ToString(), typeof(Texture2D)) as Texture2D;
        m_commander = boss;
        m_isCommander = true;
        m_tooltip = tooltip;
    }

    public CDMCard GetCard()
    {
        return m_card;
    }
    public bool IsTrait
    {
        get { return m_isTrait; }
    }
    public bool IsTraitNone
    {
        get { return m_trait == EDMTrait.NONE; }
    }
    public bool IsBossNone
    {
        get { return m_commander == EDMCommander.NONE; }
    }

    public bool IsBoss
    {
        get { return m_isCommander; }
    }

    public EDMCommander Boss
    {
        get { return m_commander; }
    }

    /// <summary>
    /// Works only on models built from a card; trait and commander models hold no card, so this
    /// throws a NullReferenceException for them.
    /// </summary>
    public ECardType CardType
    {
        get { return m_card.GetCardType(); }
    }

    public EDMTrait Trait
    {
        get { return m_trait; }
        set { m_trait = value; }
    }

    public void Draw(CWidget drawer, ref Rect onScreenRect, ref Rect mask)
    {
        m_lastDraw = onScreenRect;
        Rect rect = onScreenRect;
        // Grows the rect by 15% each way about its center: a 100×200 rect at (10,10) becomes
        // 115×230 at (2.5,-5).
        if (m_onMouse)
        {
            float widthIncrement = rect.width * 0.15f;
            float heightIncrement = rect.height * 0.15f;
            rect.x -= widthIncrement / 2;
            rect.y -= heightIncrement / 2;
            rect.width += widthIncrement;
            rect.height += heightIncrement;
        }
        if (m_texture != null)
        {
            GUI.DrawTexture(rect, m_texture);
        }
        else
        {
            GUI.Label(rect, "X");
        }

        if (m_costTexture != null)
        {
            // The badge is placed relative to the possibly enlarged rect, so it grows along with
            // the card.
            GUI.DrawTexture(PrepareCostRect(ref rect), m_costTexture);
        }

        // The tooltip waits until the pointer has stayed for 0.1 s. Because Draw runs on every GUI
        // pass, the tooltip settings and text are reapplied each frame while hovering.
        if (m_onMouse && Time.realtimeSinceStartup - m_mouseTime > 0.1f)
        {

            if (IsBoss || IsTrait || m_card != null)
            {
                m_tooltip.PriorityFloat = -1000f;
                m_tooltip.FadeIn(1.1f);
                m_tooltip.m_SetFullScreenIfNoParent = false;
                Vector2 toolScale = m_tooltip.GetScale();
                // The tooltip area starts at the item's center.
                Rect tooltangle = new Rect(rect.x + rect.width / 2, rect.y + rect.height / 2, 20000, 20000);
                m_tooltip.SetArea(ref tooltangle);
                // Boss takes precedence over trait, then card; each text code is the help key with
                // _HELP appended.
                if (IsBoss)
                {
                    m_tooltip.GetComponentInChildren<CLabel>().TextCode = CDMActor.GetBossHelp(Boss) + "_HELP";
                }

                else if (IsTrait)
                {
                    m_tooltip.GetComponentInChildren<CLabel>().TextCode = Trait.ToString() + "_HELP";
                }

                else if (m_card != null)
                {
                    m_tooltip.GetComponentInChildren<CLabel>().TextCode = m_card.m_spellName + "_HELP";
                }


            }
        }
    }

    /// <summary>
    /// Cost badge in card-relative fractions: for a 115×230 rect at (2.5,-5) it is 24.15×36.8 at
    /// (48.5,174.4).
    /// </summary>
    protected Rect PrepareCostRect(ref Rect p_cardRect)
    {
        Rect rect = new Rect();

        rect.x = p_cardRect.x + p_cardRect.width * 0.4f;
        rect.width = p_cardRect.width * 0.21f;
        rect.y = p_cardRect.y + p_cardRect.height * 0.78f;
        rect.height = p_cardRect.height * 0.16f;
        return rect;
    }

    public bool Click(ref Vector2 onScreenPoint)
    {
        return true;
    }

    /// <summary>
    /// Records when hovering started; Draw uses this to delay the tooltip.
    /// </summary>
    public void MouseIn()
    {
        m_mouseTime = Time.realtimeSinceStartup;
        m_onMouse = true;
    }

    /// <summary>
    /// Hides the shared tooltip at once, whichever item showed it.
    /// </summary>
    public void MouseOut()
    {
        m_onMouse = false;
        if (m_tooltip != null)
        {
            m_tooltip.Deactivate();
        }
    }

    public Rect GetLastDrawnArea()
    {
        return m_lastDraw;
    }
}
