/*
 * Shows the DM player's hand of cards, the mana crystals, the evil cards beside the evil meter,
 * and the draw-timer and monster-cap labels. Awake finds the scene objects by path. SetCardSystem
 * must be called before the first Update and before SetGUICamera, because both read the card
 * system. Ordinary cards passed to AddCard wait in a buffer until LateUpdate parents them to the
 * hand, and then PlaceCards animates every card to a slot computed by GetDesiredPosition, which
 * also lays out the mana crystals. Activate and Deactivate fade the hand and slide it up or down,
 * and FullDeactivate hides everything and stops new cards from entering the hand.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CHandSpacingInfo3D
{
    /// <summary>
    /// Layout for one row. The horizontal bias is the x anchor, the spacing is the x distance
    /// between neighbours, the vertical bias is the y of every slot, and the alignment chooses
    /// which point of the row sits at the bias.
    /// </summary>
    public float  m_horizontalBias     = 0;
    public float  m_horizontalSpacing  = 0;
    public float  m_verticalBias       = 0;
    public EHandAlignment m_alignment;
}

public class CDMHandView3D : CCriticalComponent
{
    private GameObject   m_cardContainer         = null;
    private GameObject   m_manaContainer         = null;
    private GameObject   m_deckContainer         = null;
    private GameObject   m_backDrop              = null;
    private GameObject   m_monsterCapContainer   = null;
    private GameObject   m_deckHolderContainer   = null;

    private GameObject             m_dmGUICamera         = null;
    private CCardAnimationEngine   m_laughButtonAnim     = null;
    private Material               m_laughButtonMaterial = null;
    public  CDMManaView3D          m_manaCristalPrefab   = null;
    /// <summary>
    /// The card currently highlighted. It can come from the hand or from the evil cards.
    /// </summary>
    private CDMCardView3D          m_selectedCard        = null;
    public  CLabel                 m_timeLabel           = null;
    public  CLabel                 m_nextDrawLabel       = null;
    public  CLabel                 m_monsterCapLabel     = null;
    public  CHorizontalOrganizer   m_evilCardContainer   = null;
    public  CNumericLabel          m_evilCounter         = null;

    private CDMCardSystem          m_cardSystem          = null;
    /// <summary>
    /// The count of mana crystals shown full. The next crystal shows the gain progress.
    /// ChangeManaCount changes this count by a relative amount.
    /// </summary>
    private int                    m_manaShown           = 0;
    private GameObject[]           m_evilCardLocator     = null;
    /// <summary>
    /// m_fadingIn and m_fadingOut are never both true, because Activate and Deactivate each clear
    /// the other flag when they reverse a running fade.
    /// </summary>
    private bool                   m_fadingOut           = false;
    private bool                   m_fadingIn            = false;
    /// <summary>
    /// Once FullDeactivate sets this flag, no code here clears it, so LateUpdate discards every
    /// card buffered after that point.
    /// </summary>
    private bool                   m_fullDeactivate      = false;
    /// <summary>
    /// Start time of the current fade. Activate and Deactivate may move it into the past so that a
    /// reversed fade continues from the alpha already reached.
    /// </summary>
    private float                  m_startFadeTime       = 0.0f;
    /// <summary>
    /// When false, cards are placed m_possessSlideDist lower, new cards and crystals start faded or
    /// hidden, and the backdrop is hidden.
    /// </summary>
    private bool                   m_active              = true;

    private List<CDMCardView3D>    m_cards               = new List<CDMCardView3D>();
    private List<CDMCardView3D>    m_evilCards           = new List<CDMCardView3D>();
    private List<CDMManaView3D>    m_manaCristals        = new List<CDMManaView3D>();
    /// <summary>
    /// Ordinary cards from AddCard wait here until the next LateUpdate moves them into m_cards.
    /// </summary>
    private List<CDMCardView3D>    m_cardsAddBuffer      = new List<CDMCardView3D>();
    

    public CHandSpacingInfo3D m_cardSpacingInfo;
    public CHandSpacingInfo3D m_manaSpacingInfo;
    public bool               m_redraw                          = false;
    public AnimationCurve     m_cardMoveAnimationCurve          = null;
    public float              m_cardMoveAnimationTime           = 0.0f;
    public float              m_possessFadeTime                 = 0.5f;
    public float              m_possessSlideDist                = 1.5f;
    /// <summary>
    /// The lowest alpha of the hand while inactive. The fades run between this value and 1.
    /// </summary>
    public float              m_possessCardFade                 = 0.3f;
    /// <summary>
    /// SetupReferences overwrites this with the deck position expressed in the card container's
    /// local space.
    /// </summary>
    public Vector3            m_cardSpawnPosition               = new Vector3(0, -3, 0);
    public float              m_cardScale                       = 1.0f;
    public bool               m_spawnCardsVertically            = false;
    private void Awake(){ SetupReferences(); }

    private void Update()
    {
        // The labels are rewritten every frame, so m_cardSystem must already be set.
        float  timeLeftToDraw   = m_cardSystem.GetTimeLeftToDraw();
        string formattedTimeStr = CUnityUtils.ToClockFormatSeconds(timeLeftToDraw);
        m_timeLabel.TextCode    = "<" + formattedTimeStr;

        float monsterCapPercent  = CDMMain.GetDMModule<CDMMain>().GetMonsterCapPercentage();
        m_monsterCapLabel.TextCode = "<" + CDMMain.GetDMModule<CDMMain>().GetMonsterCapString();
        // The label colour follows the cap fraction. For example, 0.4 is green, 0.6 is yellow and
        // 0.8 is red.
        if(monsterCapPercent < 0.5f)
            m_monsterCapLabel.m_desiredColor = Color.green;
        else if(monsterCapPercent < 0.75f)
            m_monsterCapLabel.m_desiredColor = Color.yellow;
        else
            m_monsterCapLabel.m_desiredColor = Color.red;

        if(   m_fadingIn )
        {
            // Clamp01 makes percent reach exactly 1.0 at the end of the fade, and that is what
            // clears the flag.
            float percent    = Mathf.Clamp01((Time.time - m_startFadeTime)/m_possessFadeTime);
            if(percent == 1.0f)
                m_fadingIn = false;
            // Maps 0..1 onto m_possessCardFade..1. With a fade of 0.3 and percent 0.5, the alpha
            // is 0.3 + 0.5*0.7 = 0.65.
            percent          = m_possessCardFade + percent*(1.0f - m_possessCardFade);
            SetCardsFade(percent);
            m_laughButtonMaterial.SetFloat("_Transparency", percent);
        }
        if(   m_fadingOut )
        {
            float percent    = Mathf.Clamp01((Time.time - m_startFadeTime)/m_possessFadeTime);
            if(percent == 1.0f)
                m_fadingOut = false;
            // The mirror of fading in: alpha runs from 1 down to m_possessCardFade. With percent
            // 0.5 and a fade of 0.3, the alpha is 0.65.
            percent          = 1.0f - percent*(1.0f - m_possessCardFade);
            SetCardsFade(percent);
            m_laughButtonMaterial.SetFloat("_Transparency", percent);
        }
        
        if(m_evilCounter != null)
        {
            int actualEvil    = (int)CDMMain.GetDMModule<CDMMain>().GetDMActor().GetActualEvil();
            // The counter is set only when the value changes, so it is not reset every frame.
            if((actualEvil != m_evilCounter.Value))
            {
                m_evilCounter.SetValue(actualEvil);
            }
        }
    }

    public void SetCardSystem(CDMCardSystem system)
    {
        m_cardSystem = system;
    }

    protected void SetupReferences()
    {
        // Every lookup depends on these exact names in the scene hierarchy.
        m_cardContainer                   = GameObject.Find("GUIHolder/Cards");
        m_manaContainer                   = GameObject.Find("GUIHolder/Mana");
        m_deckContainer                   = GameObject.Find("GUIHolder/Deck");
        m_backDrop                        = GameObject.Find("GUIHolder/Cards/Backdrop");
        m_deckHolderContainer             = GameObject.Find("GUIHolder/DeckHolder");
        m_monsterCapContainer             = GameObject.Find("GUIHolder/MonsterCapHolder");
        GameObject  file                  = GameObject.Find("GUIHolder/LaughButtonHolder/LaughButton");
        m_laughButtonAnim                 = file.GetComponent<CCardAnimationEngine>();
        m_laughButtonMaterial             = file.GetComponentInChildren<Renderer>().material;
        // New cards spawn where the deck appears, in card-container space, so the card slides out
        // of the deck.
        m_cardSpawnPosition               = m_cardContainer.transform.InverseTransformPoint(m_deckContainer.transform.position);
        m_evilCardLocator                 = new GameObject[2];
        m_evilCardLocator[0]              = GameObject.Find("EVIL_METER_FIRST_CARD_LOCATOR");
        m_evilCardLocator[1]              = GameObject.Find("EVIL_METER_SECOND_CARD_LOCATOR");
    }

    public void SetGUICamera(GameObject p_dmGUICamera)
    {
        m_dmGUICamera  = p_dmGUICamera;
        // Reads m_cardSystem, so SetCardSystem must already have been called.
        ChangeMaxMana(m_cardSystem.m_manaMax);
        PlaceCards();
    }
    
    public void PlaceCards()
    {
        int cardCount = m_cards.Count;
        // The backdrop is resized even for an empty hand, so it shrinks to almost nothing when the
        // last card leaves.
        SetupBackdrop();
        if(cardCount == 0)
            return;
        for(int i=0; i<cardCount; ++i)
        {
            // A card without an animation engine is not moved, but it still takes its slot index,
            // so the other cards keep their spacing.
            if(m_cards[i].m_animationEngine != null)
            {   Vector3 desiredPosition  = GetDesiredPosition(m_cardSpacingInfo, i, cardCount);
                if(!m_active)
                {
                    // While the hand is inactive, every slot is lowered by the slide distance.
                    // Activate and Deactivate call this method to slide the cards.
                    desiredPosition += -1*m_possessSlideDist*Vector3.up;
                }
                m_cards[i].m_animationEngine.AddAnimation(this.m_cardMoveAnimationCurve, this.m_cardMoveAnimationTime, desiredPosition);
            }
        }
    }

    public void PlaceMana()
    {
        if(m_manaCristals.Count == 0)
            return;
        for(int i=0; i<m_manaCristals.Count; ++i)
        {
            m_manaCristals[i].transform.localPosition = GetDesiredPosition(m_manaSpacingInfo, i, m_manaCristals.Count);
        }
    }

    /// <summary>
    /// Brings the number of crystals to maxMana. For example, going from 3 to 5 adds two crystals,
    /// and going from 5 to 3 destroys the last two. The crystals are then laid out again and their
    /// fill is refreshed.
    /// </summary>
    public void ChangeMaxMana(int maxMana)
    {
        int delta = maxMana - m_manaCristals.Count;
        if(delta == 0)
            return;
        if(delta > 0)
        {   for(; delta>0; --delta)
            {
                AddMana();
            }
        }
        else
        {
            for(; delta<0; ++delta)
            {
                int lastIndex     = m_manaCristals.Count - 1;
                CDMManaView3D crystal = m_manaCristals[lastIndex];
                m_manaCristals.RemoveAt(lastIndex);
                Destroy(crystal.gameObject);
            }
        }
         
        PlaceMana();
        UpdateManaLevels();
    }

    public void ChangeManaCount(int val)
    {
        m_manaShown += val;
        UpdateManaLevels();
    }

    private void AddMana()
    {
        // The new crystal is parented to the mana container at its origin, and PlaceMana moves it
        // into its slot afterwards.
        CDMManaView3D newMana                  = (CDMManaView3D)Instantiate(m_manaCristalPrefab);
        newMana.transform.parent               = m_manaContainer.transform;
        newMana.transform.localPosition        = Vector3.zero;
        newMana.transform.localRotation        = Quaternion.identity;
        if(!m_active)
        {   
            // Crystals added while the hand is inactive stay hidden, to match FullDeactivate.
            newMana.gameObject.SetActiveRecursively(false);
        }
        m_manaCristals.Add(newMana);
    }

    /// <summary>
    /// With m_manaShown at 2 and four crystals, crystals 0 and 1 are full, crystal 2 shows the gain
    /// progress and crystal 3 is empty. If m_manaShown is at least the crystal count, all of them
    /// are full.
    /// </summary>
    private void UpdateManaLevels()
    {
        for(int i=0; i<m_manaCristals.Count; ++i)
        {
            if(i < m_manaShown)
            {
                m_manaCristals[i].SetPercent(1.0f);
            }
            else if(i == m_manaShown)
            {
                m_manaCristals[i].SetPercent(GetElapsedTimePercent());
            }
            else
            {
                m_manaCristals[i].SetPercent(0.0f);
            }
        }
    }

    public float GetElapsedTimePercent()
    {
        // The fraction of the gain interval already elapsed. With a gain time of 10 and 4 seconds
        // left, the result is 0.6.
        return 1.0f - m_cardSystem.GetTimeLeftToGainMana()/m_cardSystem.m_manaGainTime.Value;
    }

    public void AddCard(CDMCardView3D card)
    {
        // Evil cards go straight to a meter locator. Other cards wait in the buffer for
        // LateUpdate.
        if(card.GetDMCard().GetCardType() == ECardType.EVILCARD)
        {
            m_evilCards.Add(card);
            PlaceEvilCard(card);
        }
        else
        {
            m_cardsAddBuffer.Add(card);
        }
    }

    private void PlaceEvilCard(CDMCardView3D card)
    {
        // Only two locators exist, so any further evil card added before FlushEvilCards shares
        // the last locator.
        int cardIndex                   = Mathf.Min(m_evilCards.Count - 1, m_evilCardLocator.Length - 1);
        Transform        cardTransform       = card.transform;
        CCardAnimationEngine cardAnimationEngine = card.m_animationEngine;
        
        cardTransform.localScale                  = m_cardScale*Vector3.one;
        cardTransform.parent                      = m_evilCardLocator[cardIndex].transform;
        cardTransform.localRotation               = Quaternion.identity;
        
        // The card starts 5 units behind its locator and animates to the locator's origin.
        cardAnimationEngine.SetPosition(-5.0f*Vector3.forward);
        cardAnimationEngine.AddAnimation(m_cardMoveAnimationCurve, m_cardMoveAnimationTime, Vector3.zero);
    }

    public void FlushEvilCards()
    {
        foreach(var card in m_evilCards)
        {
            // Each card slides back to the offset it entered from.
            card.m_animationEngine.AddAnimation(m_cardMoveAnimationCurve, m_cardMoveAnimationTime, -5.0f*Vector3.forward);     
        }
           
        // The cards are destroyed only after the slide-back animation has had time to play. Evil
        // cards added before the callback runs are kept.
        List<CDMCardView3D> flushedCards = new List<CDMCardView3D>(m_evilCards);
        m_evilCards.Clear();
        CallAsync(m_cardMoveAnimationTime, delegate()
                       {
                           foreach(var card in flushedCards)
                           {
                               Destroy(card.gameObject);
                           }
                       });
    }
    

    public void LateUpdate()
    {
        if(m_fullDeactivate)
        {
            // After a full deactivation, buffered cards never join the hand.
            m_cardsAddBuffer.Clear();
            return;
        }

        // Each new card in a batch is pushed back 0.1 further in z (0.1, 0.2, and so on), so that
        // cards spawning together don't overlap at the same depth.
        float deltaZ                    = 0.1f;
        if(m_cardsAddBuffer.Count > 0)
        {
            // The layout uses the final hand size. With 3 cards in hand and 2 buffered, the first
            // new card gets slot 3 of 5.
            int            newTotal         = m_cards.Count + m_cardsAddBuffer.Count;   
            foreach (CDMCardView3D card in m_cardsAddBuffer)
            {
                Transform cardTransform       = card.transform;
                m_cards.Add(card);
                cardTransform.parent                      = m_cardContainer.transform;
                cardTransform.localRotation               = Quaternion.Euler(270, 0, 0);
                cardTransform.localScale                  = m_cardScale*Vector3.one;
                Vector3 cardPosition;
                if(m_spawnCardsVertically)
                {
                    cardPosition                              = GetDesiredPosition(m_cardSpacingInfo, m_cards.Count - 1, newTotal);
                    // A vertically spawned card starts 3 units below its own slot and rises into
                    // it.
                    cardPosition.y                           -= 3;
                }
                else
                    cardPosition                              = m_cardSpawnPosition;
                cardPosition.z                           += deltaZ;
                deltaZ                                   += 0.1f;
                card.m_animationEngine.SetPosition(cardPosition);
                if(!m_active)
                {
                    // Cards arriving while the hand is inactive take the faded alpha at once.
                    // SetCardsFade reaches them only during a later fade.
                    card.SetAlpha(m_possessCardFade);
                }
            }
         
            
            m_cardsAddBuffer.Clear();
            // One placement after the whole batch moves every card, including the existing ones,
            // to the new layout.
            PlaceCards();
        }
        else
        {
            // When m_redraw is set, the layout is reapplied every frame. The mana fill is
            // refreshed only in frames with no incoming cards.
            if(m_redraw)
            {
               PlaceCards();
               PlaceMana();
            }
            UpdateManaLevels();
        }
    }

    /// <summary>
    /// Returns the local position of slot p_index in a row of p_total slots. For CENTER with 3
    /// slots, spacing 2 and bias 0, x is -2, 0 and 2. For RIGHT, the last slot sits on the bias.
    /// Any other alignment leaves x at 0.
    /// </summary>
    protected Vector3 GetDesiredPosition(CHandSpacingInfo3D p_info, int p_index, int p_total)
    {
        Vector3 position = Vector3.zero;
        position.y              = p_info.m_verticalBias;
        switch(p_info.m_alignment)
        {
        case EHandAlignment.CENTER:
            position.x = p_info.m_horizontalBias - (p_total-1)*p_info.m_horizontalSpacing/2 + p_index*p_info.m_horizontalSpacing;
            break;
        case EHandAlignment.LEFT:
            position.x = p_info.m_horizontalBias + p_index*p_info.m_horizontalSpacing;
            break;
        case EHandAlignment.RIGHT:
            position.x = p_info.m_horizontalBias + (p_index - p_total+1)*p_info.m_horizontalSpacing;
            break;
        }
        return position;
    }

    protected void SetupBackdrop()
    {
        Vector3 backDropScale         = new Vector3();

        int     cardCount             = m_cards.Count;
        // The row width counts a full spacing for every card. For example, 4 cards at spacing 2
        // give 8.
        float   requiredSpace         = cardCount * m_cardSpacingInfo.m_horizontalSpacing;
        backDropScale                 = m_backDrop.transform.localScale;
        Vector3 localPosition         = Vector3.zero;
        // The scale grows with the width. The tiny addend keeps it from being exactly zero when
        // the hand is empty.
        float   newBdropScale         = requiredSpace/10.0f + 0.00001f;

        // Width changes of 0.1 or less leave the current scale in place.
        if(Mathf.Abs(backDropScale.x - newBdropScale) > 0.1f)
        {
            backDropScale.x           = newBdropScale;
            m_backDrop.transform.localScale = backDropScale;
        }

        switch(m_cardSpacingInfo.m_alignment)
        {
        case EHandAlignment.CENTER:
            localPosition.x  = m_cardSpacingInfo.m_horizontalBias;
            break;
        case EHandAlignment.LEFT:
            // Centres the backdrop on a left-aligned row. With 4 cards at spacing 2, the cards sit
            // at bias+0 to bias+6, and bias + 8/2 - 2/2 = bias+3 is their midpoint.
            localPosition.x  = m_cardSpacingInfo.m_horizontalBias + requiredSpace/2 - m_cardSpacingInfo.m_horizontalSpacing/2;
            break;
        case EHandAlignment.RIGHT:
            localPosition.x  = m_cardSpacingInfo.m_horizontalBias - requiredSpace/2 + m_cardSpacingInfo.m_horizontalSpacing/2;
            break;
        }
        localPosition.y                 = m_cardSpacingInfo.m_verticalBias;
        m_backDrop.transform.localPosition          = localPosition;
    }

    /// <summary>
    /// The card is searched for in the hand and also in the buffer, so a card removed before
    /// LateUpdate runs never appears.
    /// </summary>
    public void RemoveCard(CDMCard card)
    {
        RemoveCard(card, m_cards);
        RemoveCard(card, m_cardsAddBuffer);
    }

    private void RemoveCard(CDMCard p_card, List<CDMCardView3D> p_cardList)
    {
        for(int i=0; i<p_cardList.Count; ++i)
        {
            CDMCardView3D cardView = p_cardList[i];
            if(cardView.GetDMCard() == p_card)
            { 
                // Only the first matching view in each list is removed. It is destroyed, and the
                // hand closes the gap.
                p_cardList.RemoveAt(i);
                Destroy(cardView.gameObject);
                PlaceCards();
                break;
            }
        }
    }

    public void UnselectCard()
    {
        if(m_selectedCard != null)
        {
            m_selectedCard.UnselectCard();
            m_selectedCard = null;
        } 
    }

    public void SelectCard(CDMCard p_card)
    {        
        // Selecting the card that is already selected does nothing, so its highlight is not
        // toggled off and on again.
        if(m_selectedCard != null && p_card == m_selectedCard.GetDMCard())
            return;
        
        UnselectCard();
        foreach(var card in m_cards)
        {
            if(card.GetDMCard() == p_card)
            {   m_selectedCard = card;
                card.SelectCard();
                return;
            }
        }

        // Unlike the hand loop, this loop does not return, so if several evil cards match, the
        // last one stays selected.
        foreach(var card in m_evilCards)
        {
            if(card.GetDMCard() == p_card)
            {
                m_selectedCard = card;
                card.SelectCard();
            }
        }
    }

    public void Activate()
    {
        m_active                = true;
        PlaceCards();
         // Reverses a running fade-out from the alpha it has reached. With a fade time of 0.5 and
         // 0.2 s of fade-out elapsed, the start moves to 0.3 s ago. The fade-in then begins at
         // percent 0.6, which gives the alpha 0.72 that the fade-out had reached.
         if(m_fadingOut)
         {   m_startFadeTime  = Time.time - (m_possessFadeTime - (Time.time - m_startFadeTime));
             m_fadingOut      = false;
         }
        else
         {  m_startFadeTime   = Time.time;
         }
         m_fadingIn           = true; 
        
        m_backDrop.SetActiveRecursively(true);
        m_timeLabel.m_isActive = true;
        // Raises the laugh button by 1.3 relative to its current position. Deactivate lowers it by
        // the same amount.
        m_laughButtonAnim.AddDeltaAnimation(m_cardMoveAnimationCurve, m_possessFadeTime, 1.3f*Vector3.up);
        m_monsterCapLabel.m_isActive = true;
    }

    public void Deactivate()
    {
        m_active                = false;
        PlaceCards();
        if(m_fadingIn)
        {   m_startFadeTime   = Time.time - (m_possessFadeTime - (Time.time - m_startFadeTime));
            m_fadingIn       = false; 
        }
         else
        {   m_startFadeTime   = Time.time;
        }
        m_fadingOut           = true;
        m_laughButtonAnim.AddDeltaAnimation(m_cardMoveAnimationCurve, m_possessFadeTime, -1.3f*Vector3.up);
        // The labels are left active here. Only FullDeactivate turns them off.
        m_backDrop.SetActiveRecursively(false);
    }

    public void FullDeactivate()
    {
        m_active                = false;
        m_fullDeactivate        = true;

        // Hides the containers and each card and crystal. New crystals are hidden through
        // m_active, and new cards are dropped through m_fullDeactivate.
        m_cardContainer.SetActiveRecursively(false);
        m_deckContainer.SetActiveRecursively(false);
        m_manaContainer.SetActiveRecursively(false);
        m_laughButtonAnim.gameObject.SetActiveRecursively(false);
        m_deckHolderContainer.SetActiveRecursively(false);
        m_monsterCapContainer.SetActiveRecursively(false);
        m_backDrop.SetActiveRecursively(false);
        m_nextDrawLabel.m_isActive = false; 
        m_timeLabel.m_isActive = false;
         m_monsterCapLabel.m_isActive = false;
        foreach(var card in m_cards)
        {
            card.gameObject.SetActiveRecursively(false);
        }
        for(int i = 0; i < m_manaCristals.Count; ++i)
        {
            m_manaCristals[i].gameObject.SetActiveRecursively(false);
        }
    }

    private void SlideCards(Vector3 p_direction)
    {
        foreach(var card in m_cards)
            card.m_animationEngine.AddDeltaAnimation(m_cardMoveAnimationCurve, m_possessFadeTime, p_direction);
    }

    private void SetCardsFade(float p_alpha)
    {   
        // Only cards in the hand are faded. Evil cards keep their alpha.
        foreach(var card in m_cards)
            card.SetAlpha(p_alpha);
    }
}
