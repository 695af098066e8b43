/*
 * Shows one card of the card system as a textured 3D quad, with a second renderer for its mana
 * cost. SetCard picks both textures from Resources by the card's runtime type and cost. Update
 * tints the face each frame: green when selected, red when the card can't be played now, white
 * otherwise. Selection and hover share CheckEngorge, which grows the card by a fixed factor while
 * either flag is on. SetCardSystem must be called before Update does anything.
 */
using UnityEngine;

public class CDMCardView3D : CCriticalComponent
{
    public Renderer m_cardFace;
    public Renderer m_manaCostFace;
    public CCardAnimationEngine m_animationEngine;
    [SerializeField]
    private bool m_smallCard = false;

    /// <summary>
    /// Null until SetCard is given a card; Awake starts every view on the blank card.
    /// </summary>
    private CDMCard m_card;
    /// <summary>
    /// Update returns early until this is set, so no tint is applied before SetCardSystem.
    /// </summary>
    private CDMCardSystem m_cardSystem;

    private bool m_selected = false;
    private bool m_hover = false;
    /// <summary>
    /// Tracks whether the 1.1 scale is currently applied, so it is applied and removed exactly once
    /// each.
    /// </summary>
    private bool m_engorged = false;

    //
    //  MONOBEHAVIOUR ----------------------------------
    //
    private void Awake()
    {
        m_animationEngine = GetComponent<CCardAnimationEngine>();
        // Shows the blank card texture and hides the mana face until a real card is assigned.
        SetCard(null);
    }

    public void Update()
    {
        if (!m_cardSystem)
        {
            return;
        }
        if (!IsSelected())
        {
            // A spawn card is red when its prefab has no CSpawnerActor and the spawn cap refuses
            // that prefab, even if mana suffices.
            CDMSquadSpawnCard l_spawnCard = m_card as CDMSquadSpawnCard;
            if (l_spawnCard && !l_spawnCard.m_monsterPrefab.GetComponent<CSpawnerActor>() && !CDMMain.GetDMModule<CDMMain>().CanSpawnCap(l_spawnCard.m_monsterPrefab))
            {
                SetColor(Color.red);
            }
            else
            {
                // A card costing more than the current mana is red; equal cost counts as
                // affordable.
                if (m_card.m_useCost > m_cardSystem.GetActualMana())
                {
                    SetColor(Color.red);
                }
                else
                {
                    SetColor(Color.white);
                }
            }
        }
        else
        {
            SetColor(Color.green);
        }
    }

    public void SetHover(bool p_value)
    {
        m_hover = p_value;
        CheckEngorge();
    }

    public bool IsHovering()
    {
        return m_hover;
    }

    public void SelectCard()
    {
        m_selected = true;
        CheckEngorge();
    }

    public void UnselectCard()
    {
        m_selected = false;
        CheckEngorge();
    }

    public bool IsSelected()
    {
        return m_selected;
    }

    protected void CheckEngorge()
    {
        // Hover and selection both engorge, so unselecting a hovered card keeps it enlarged.
        bool l_engorge = IsSelected() || IsHovering();
        // Only a change of state rescales; repeated SelectCard calls don't compound. Example:
        // scale 1.0 becomes 1.1 on engorge and 1.1/1.1 = 1.0 on release.
        if (l_engorge != m_engorged)
        {

            if (l_engorge)
            {
                transform.localScale *= 1.1f;
            }
            else
            {
                transform.localScale /= 1.1f;
            }

            m_engorged = l_engorge;
        }
    }

    public CDMCard GetDMCard()
    {
        return m_card;
    }

    /// <summary>
    /// Copies only RGB, so an alpha set by SetAlpha survives the tint Update applies every frame.
    /// </summary>
    public void SetColor(Color p_color)
    {
        Color l_color = m_cardFace.material.GetColor("_Color");
        l_color.r = p_color.r;
        l_color.g = p_color.g;
        l_color.b = p_color.b;
        m_cardFace.material.SetColor("_Color", l_color);
    }

    public void SetAlpha(float alpha)
    {
        Color l_color = m_cardFace.material.GetColor("_Color");
        l_color.a = alpha;
        m_cardFace.material.SetColor("_Color", l_color);
        l_color = m_manaCostFace.material.GetColor("_Color");
        l_color.a = alpha;
        m_manaCostFace.material.SetColor("_Color", l_color);
    }

    public void SetCard(CDMCard card)
    {
        Texture2D l_texture;
        string l_path;

        if (card == null)
        {
            // The blank card has no cost, so the mana face is hidden.
            m_manaCostFace.renderer.enabled = false;
            if (m_smallCard)
            {
                l_path = "FakeCards3D/NullCardSmall";
            }
            else
            {
                l_path = "FakeCards3D/NullCard";
            }
            m_card = null;
        }
        else
        {
            m_manaCostFace.renderer.enabled = true;
            if (card is CDMSquadSpawnCard)
            {
                // Spawn cards get one texture per monster. Example: a CDMSquadSpawnCard whose
                // prefab is named X loads "FakeCards3D/CDMSquadSpawnCard_X".
                l_path = "FakeCards3D/" + card.GetType().ToString() + "_" + (card as CDMSquadSpawnCard).m_monsterPrefab.name;
            }
            else
            {
                l_path = "FakeCards3D/" + card.GetType().ToString();
            }
            
            m_card = card;

            // A zero cost loads no number texture, so the mana face keeps whatever texture it
            // already had.
            if (m_card.m_useCost != 0)
            {
                string menu = "Fonts/Numbers/" + m_card.m_useCost;
                // Number textures are looked up by the cost's decimal text, e.g. cost 3 loads
                // "Fonts/Numbers/3".
                l_texture = (Texture2D)Resources.Load(menu, typeof(Texture));
                if (l_texture == null)
                {
                    Debug.Log("Fucked " + menu);
                }
                else
                {
                    m_manaCostFace.material.SetTexture("_MainTex", l_texture);
                }
            }
        }

        // A missing face texture is only logged, and the previous face texture stays on the
        // material.
        l_texture = (Texture2D)Resources.Load(l_path, typeof(Texture));
        if (l_texture == null)
        {
            Debug.Log("Fucked " + l_path);
        }
        else
        {
            m_cardFace.material.SetTexture("_MainTex", l_texture);
        }
    }

    public void SetCardSystem(CDMCardSystem system)
    {
        m_cardSystem = system;
    }
}
