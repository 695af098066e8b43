/*
 * Runs a server-side card loop in which cards move between a draw pile (m_grimoire), a hand and a
 * discard pile (m_graveyard), while timers in Update draw cards and regain mana up to caps. Awake
 * builds the draw pile and the helper objects. Start then fires DM_REFILL so DMRefill deals the
 * first hand. SetSelectedCard arms a card and shows its helpers, MouseDown decides between
 * direction help and Cast, and Cast spends mana, discards the card and clears the selection.
 * Awake, Start and Update do nothing on non-server peers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CDMCardSystem : CActorComponent
{
    /// <summary>
    /// Filled by BuildTrunk with every CDMCard found under m_cardPath, keyed by the card component
    /// itself.
    /// </summary>
    Dictionary<CDMCard, GameObject> m_cardTrunk = new Dictionary<CDMCard, GameObject>();

    /// <summary>
    /// Card armed for casting; null means nothing is selected, which HasCardSelected and the input
    /// paths test first.
    /// </summary>
    CDMCard m_selectedCard = null;

    /// <summary>
    /// Draw pile, hand and discard pile; GrimoireToHand, HandToGraveyard, AllHandToGraveyard and
    /// RefillGrimoire each add a card to one list and remove it from its source.
    /// </summary>
    List<CDMCard> m_grimoire = new List<CDMCard>();
    List<CDMCard> m_hand = new List<CDMCard>();
    List<CDMCard> m_graveyard = new List<CDMCard>();

    CDMActor m_dmActor = null;

    private const string m_cardPath = "DMMode/Cards";
    public int m_handSize = 6;
    public int m_drawSize = 1;
    public float m_drawTime; // en segundos
    /// <summary>
    /// Seconds accumulated toward the next timed draw; reset to zero after each draw and on refill.
    /// </summary>
    float m_drawCount = 0f;
    public int m_manaMax = 6;
    public CFloatAttribute m_manaGainTime; // en segundos
    float m_manaGainCount = 0f;
    /// <summary>
    /// Mana granted each time m_manaGainCount reaches m_manaGainTime, clipped by ChangeCurrentMana
    /// to the cap.
    /// </summary>
    public int m_manaPerDraw;
    public CDMGrimoire m_deckList;

    /// <summary>
    /// Prototype copied twice into every match deck by BuildMatchDeck, so it must be set when a
    /// match deck is built.
    /// </summary>
    public CDMCard m_spawnerCard = null;
    /// <summary>
    /// Parent object whose CDMCard children seed m_grimoire in Awake.
    /// </summary>
    GameObject m_grimoireObject = null;

    public CDMHandView3D m_dmHandViewPrefab = null;
    CDMHandView3D m_dmHandView = null;

    public CDMCardView3D m_dmCardViewPrefab = null;

    public GameObject m_dmCastHelpPrefab = null;
    CDMCastHelp m_dmCastHelp = null;
    public GameObject m_blockAreaPrefab = null;
    public GameObject m_spellAreaPrefab = null;
    CRoundProjector m_spellArea = null;
    /// <summary>
    /// Rings around players, three made in Awake when a prefab is set, shown only while a card that
    /// cannot be cast next to players is selected.
    /// </summary>
    List<CRoundProjector> m_blockAreas = new List<CRoundProjector>();

    /// <summary>
    /// Current mana; ChangeCurrentMana moves it during play and ChangeMaxMana can clamp it.
    /// </summary>
    int m_actualMana = 0;
    /// <summary>
    /// When false, SetSelectedCard ignores clicks and Update skips the editor shortcut, but the
    /// draw and mana timers keep running.
    /// </summary>
    bool m_activated = true;

    public GameObject[] m_evilCardPrefabs = null;
    /// <summary>
    /// Instances of m_evilCardPrefabs built in Awake; DrawEvilCards reads the first two entries.
    /// </summary>
    public List<CDMCard> m_evilCardGrimoire;

	/// <summary>
	/// The deck object has to exist before m_grimoire is gathered from its children, so the match
	/// or deck-list branch comes first.
	/// </summary>
	void Awake ()
    {
        if (!CNetwork.IsServer())
            return;

        BuildTrunk();

        if (m_dmHandViewPrefab)
        {
            m_dmHandView = Instantiate(m_dmHandViewPrefab, transform.position, Quaternion.identity) as CDMHandView3D;
            m_dmHandView.transform.parent = gameObject.transform;
            m_dmHandView.SetCardSystem(this);
        }

        // In a match the deck comes from the DM seat's deck data; otherwise the deck-list prefab
        // is copied and its child cards become the pile.
        if (CMatchController.GetInstance().IsInMatch())
        {
            BuildMatchDeck();
        }
        else if (m_deckList)
        {
            m_grimoireObject = (Instantiate(m_deckList) as CDMGrimoire).gameObject;
            m_grimoireObject.transform.parent = transform;
        }

        if (m_dmCastHelpPrefab)
        {
            GameObject go = Instantiate(m_dmCastHelpPrefab) as GameObject;
            go.transform.parent = transform;
            go.name = m_dmCastHelpPrefab.name;
            m_dmCastHelp = go.GetComponent<CDMCastHelp>();
        }

        // GetComponentsInChildren collects every CDMCard under the deck object, including the
        // copies made by BuildMatchDeck.
        m_grimoire = new List<CDMCard>(m_grimoireObject.GetComponentsInChildren<CDMCard>());
        m_evilCardGrimoire = new List<CDMCard>();
        foreach (GameObject card in m_evilCardPrefabs)
        {
            GameObject go = Instantiate(card) as GameObject;
            m_evilCardGrimoire.Add(go.GetComponent<CDMCard>());
        }

        // The actor is cast to CDMActor, so this component has to sit on a DM actor.
        m_dmActor = (CDMActor)Actor;

        if (m_blockAreaPrefab)
        {
            // Exactly three rings are made; UnselectCard deactivates indices 0 to 2 and
            // SetSelectedCard uses at most one per player.
            for (int i = 0; i < 3; ++i)
            {
                GameObject blockArea = Instantiate(m_blockAreaPrefab) as GameObject;
                m_blockAreas.Add(blockArea.GetComponent<CRoundProjector>());
                // Default radius is half the world X scale, e.g. scale 4 gives radius 2, until
                // SetSelectedCard sets the card's radius.
                m_blockAreas[i].m_radius = m_blockAreas[i].transform.lossyScale.x / 2f;
                m_blockAreas[i].transform.parent = transform;
                m_blockAreas[i].Deactivate();
            }
        }

        if (m_spellAreaPrefab)
        {
            GameObject spellArea = Instantiate(m_spellAreaPrefab) as GameObject;
            m_spellArea = spellArea.GetComponent<CRoundProjector>();
            m_spellArea.Deactivate();
        }

        if (m_spellCastFeedbackPrefab)
        {
            // Made through CNetwork.Instantiate, unlike the other helpers, which use local
            // Instantiate.
            GameObject go = CNetwork.Instantiate(m_spellCastFeedbackPrefab);
            m_spellCastFeedback = go.GetComponent<CDMSpellCastFeedback>();
        }
    }

    /// <summary>
    /// Runs after Awake, so the hand view and m_dmActor exist here; triggering DM_REFILL right
    /// after registering deals the opening hand and fills mana.
    /// </summary>
    public void Start()
    {
        if (!CNetwork.IsServer())
            return;

        m_dmHandView.SetGUICamera(m_dmActor.m_dmGUICamera);

        CGameEventEngine eventEngine = CGameEventEngine.GetInstance();
        eventEngine.RegisterCallback(EGameEvent.DM_REFILL, DMRefill);

        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.DM_REFILL);
    }

    /// <summary>
    /// Both timers tick only while no evil event runs: the draw timer while the hand is below
    /// m_handSize, the mana timer while mana is below the cap. E.g. m_drawTime 5 with 0.02 s frames
    /// fires DrawCards(m_drawSize) after 250 frames.
    /// </summary>
    public void Update()
    {
        if (!CNetwork.IsServer())
            return;

        if (m_dmActor == null)
            return;

        if (!m_dmActor.m_evilSystem.OnEvilEvent())
        {
            if (m_grimoire.Count >= 0 || m_graveyard.Count >= 0)
            {
                if (m_hand.Count < m_handSize)
                {
                    m_drawCount += Time.deltaTime;
                    if (m_drawCount >= m_drawTime)
                    {
                        CFxManager.GetInstance().Play("DMMode/DrawCard", Vector3.zero, EFxControl.LocalOnly);
                        DrawCards(m_drawSize);
                        // Reset to zero rather than reduced by m_drawTime, so the last frame's
                        // overshoot is dropped.
                        m_drawCount = 0f;
                    }
                }
            }

            if (m_actualMana < m_manaMax)
            {
                m_manaGainCount += Time.deltaTime;
                if (m_manaGainCount >= m_manaGainTime.Value)
                {
                    ChangeCurrentMana(m_manaPerDraw);
                    m_manaGainCount = 0f;
                }
            }
        }     

        if (!m_activated)
            return;

        // Left Alt + Home in the editor discards the hand, deals a full hand and refills mana,
        // like DMRefill without its effect or selection cancel.
        if (UnityEngine.Application.isEditor &&
            UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Home) &&
            UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftAlt))
	    {
            AllHandToGraveyard();
            DrawCards(m_handSize);
            ChangeCurrentMana(m_manaMax);
            m_drawCount = 0f;
	    }
    }

    /// <summary>
    /// Copies each card of the DM seat's deck under a new Deck object, MONSTER three times, SPECIAL
    /// and SPAWNER twice, SPELL four times, any other type once. E.g. two MONSTER cards and one
    /// SPELL card give 6 + 4 = 10 copies, plus two spawner copies, 12 in all.
    /// </summary>
    public void BuildMatchDeck()
    {
        CGameSeat seat = CGameController.GetInstance().GetDmSeat();
        Dictionary<ECardType, List<CDMCard>> all = seat.DMDeck.GetAllCards();
        m_grimoireObject = new GameObject("Deck");
        m_grimoireObject.transform.parent = transform;

        foreach(KeyValuePair<ECardType, List<CDMCard>> pair in all)
        {
            int copies = 1;

            if (pair.Key == ECardType.MONSTER)
                copies = 3;
            else if (pair.Key == ECardType.SPECIAL)
                copies = 2;
            else if (pair.Key == ECardType.SPAWNER)
                copies = 2;
            else if (pair.Key == ECardType.SPELL)
                copies = 4;

            for (int i = 0; i < copies; ++ i)
            {
                foreach(CDMCard card in pair.Value)
                {
                    GameObject cardObject = Instantiate(card.gameObject) as GameObject;
                    cardObject.transform.parent = m_grimoireObject.transform;
                }
            }
        }

        for (int i = 0; i < 2; ++i)
        {
            GameObject spawnerGo = Instantiate(m_spawnerCard.gameObject) as GameObject;
            spawnerGo.transform.parent = m_grimoireObject.transform;
        }
    }


    /// <summary>
    /// Cards with DIRECTION or UNDEFINED cast type take two clicks: the first shows direction help
    /// when the cursor is ready, and the second, with help showing, calls Cast. Other cards cast on
    /// the first click.
    /// </summary>
    public void MouseDown()
    {
        if (!HasCardSelected())
            return;

        // Skipped while direction help is up, so only the first click's position is tested against
        // the player rings.
        if (!m_dmActor.m_dmCursor.IsDirectionHelping() && AreaBlocked())
        {
            m_dmActor.TriggerEvent(EEvents.DMM_VO_CANT_PLACE);
            return;
        }

        if (SelectedCardUseRotation())
        {
            if (!m_dmActor.m_dmCursor.IsDirectionHelping()) // first click, show directions
            {
                if (m_dmActor.m_dmCursor.IsReadyToCast())
                {
                    m_dmCastHelp.ShowDirectionHelp();
                    m_dmActor.m_dmCursor.ShowDirectionHelper();
                    m_selectedCard.DirectionPreCast(m_dmActor, m_dmActor.m_dmCursor);
                }
            }
            else
            {
                Cast();
            }
        }
        else
        {
            Cast();
        }
    }

    bool SelectedCardUseRotation()
    {
        return m_selectedCard.m_castType == ECardCastType.DIRECTION || m_selectedCard.m_castType == ECardCastType.UNDEFINED;
    }

    /// <summary>
    /// The ring's Y is replaced by the cursor's before measuring, so only horizontal distance
    /// counts. E.g. ring at (0,5,0) with radius 2 and cursor at (1,0,1) gives about 1.41, blocked.
    /// </summary>
    public bool AreaBlocked()
    {
        foreach (CRoundProjector blockArea in m_blockAreas)
        {
            if (!blockArea.gameObject.active)
                continue;

            Vector3 tmp = blockArea.transform.position;
            Vector3 pos = m_dmActor.m_dmCursor.transform.position;
            tmp.y = pos.y;
            if (Vector3.Distance(tmp, m_dmActor.m_dmCursor.transform.position) < blockArea.m_radius)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns true only when the card was used. Mana is checked first, then the card's Use
    /// decides; on success mana is spent and the card either starts an evil event or is discarded,
    /// with the selection cleared before the cursor's Cast.
    /// </summary>
    bool Cast()
    {
        // if cursor on spellarea return false
        if (m_spellArea.IsBlocked())
            return false;

        if (m_actualMana >= m_selectedCard.m_useCost)
        {
            if (m_selectedCard.Use(m_dmActor, m_dmActor.m_dmCursor))
            {
                m_dmActor.NotifyCardUsed(m_selectedCard);

                SpellFeedback(m_selectedCard);
                ChangeCurrentMana(-m_selectedCard.m_useCost);

                // Evil cards never enter m_hand because GrimoireToHand skips them, so their views
                // are flushed instead of discarding them.
                if (m_selectedCard.GetCardType() == ECardType.EVILCARD)
                {
                    UnselectCard();
                    m_dmActor.m_dmCursor.Cast();
                    m_dmHandView.FlushEvilCards();
                    m_dmActor.m_evilSystem.StartEvilEvent();
                }
                else
                {
                    // Discard before UnselectCard, which nulls m_selectedCard.
                    HandToGraveyard(m_selectedCard);
                    UnselectCard();
                    m_dmActor.m_dmCursor.Cast();


                    // An empty hand takes precedence over zero mana for the voice cue.
                    if (m_hand.Count == 0)
                        Actor.TriggerEvent(EEvents.DMM_VO_OUT_OF_CARDS);
                    else if (m_actualMana == 0)
                        Actor.TriggerEvent(EEvents.DMM_VO_OUT_OF_MANA);
                }
                
            }
            else
            {
                m_dmActor.NotifyCardUseFail(m_selectedCard);
                return false;
            }
        }
        else
        {
            Actor.TriggerEvent(EEvents.DMM_VO_NOT_ENOUGH_MANA);
            return false;
        }

        return true;
    }
    

    /// <summary>
    /// Cancels any armed cast, discards the whole hand, deals m_handSize cards, raises mana to the
    /// cap and restarts the draw timer. Discarding first lets GetGrimoireTopCard reshuffle those
    /// cards back if the pile runs dry.
    /// </summary>
    void DMRefill(EGameEvent id, params object[] data)
    {
        CFxManager.GetInstance().Play("DMMode/DrawRefill", Vector3.zero, EFxControl.LocalOnly);

        if (HasCardSelected())
        {
            m_dmActor.m_dmCursor.CancelCast();
            UnselectCard();
        }

        AllHandToGraveyard();
        DrawCards(m_handSize);
        ChangeCurrentMana(m_manaMax);
        m_drawCount = 0f;
    }

    /// <summary>
    /// With actualizeActual, current mana is clipped to the new cap, e.g. 5 with new max 3 becomes
    /// 3; without it current mana is left as it is.
    /// </summary>
    public void ChangeMaxMana(int newMax, bool actualizeActual)
    {
        if (newMax == m_manaMax) return;

        if (actualizeActual)
            m_actualMana = Mathf.Min(m_actualMana, newMax);

        m_manaMax = newMax;
        m_dmHandView.ChangeMaxMana(m_manaMax);
    }

    /// <summary>
    /// Gains are clipped to the room under the cap while losses pass through: 4 of 6 plus 5 adds 2,
    /// minus 3 subtracts 3. The view gets the applied delta.
    /// </summary>
    public void ChangeCurrentMana(int val)
    {
        int number = Mathf.Min(m_manaMax - m_actualMana, val);
        m_actualMana += number;
        m_dmHandView.ChangeManaCount(number);
    }

    /// <summary>
    /// A shrink discards random cards until the hand fits: hand 6, size 6, val -2 drops 2. A hand
    /// that already fits gives a count of zero or less, so nothing is dropped.
    /// </summary>
    public void ChangeHandSize(int val)
    {
        if (val < 0)
        {
            int lostNumber = m_hand.Count - (m_handSize + val);
            for (int i = 0; i < lostNumber; ++i)
            {
                HandToGraveyard(m_hand[UnityEngine.Random.Range(0, m_hand.Count)]);
            }
        }

        m_handSize += val;
    }

    /// <summary>
    /// Ignores m_handSize, so the hand can grow past the limit.
    /// </summary>
    public void DrawExtraCards(int count)
    {
        for (int i = 0; i < count; ++i)
        {
            CDMCard card = GetGrimoireTopCard();
            GrimoireToHand(card);
        }
    }

    /// <summary>
    /// Stops once the hand is full, so it may draw fewer than count.
    /// </summary>
    void DrawCards(int count)
    {
        for (int i = 0; i < count; ++i)
        {
            if (m_hand.Count >= m_handSize)
                break;

            CDMCard card = GetGrimoireTopCard();
            GrimoireToHand(card);
        }
    }

    void AllHandToGraveyard()
    {
        // Walks backwards so RemoveAt does not shift unvisited entries.
        for (int i = m_hand.Count - 1; i >= 0 ;--i)
        {
            CDMCard card = m_hand[i];
            m_graveyard.Add(card);
            if (m_dmHandView)
                m_dmHandView.RemoveCard(card);
            m_hand.RemoveAt(i);
        }
    }

    void HandToGraveyard(CDMCard card)
    {
        if (m_dmHandView)
            m_dmHandView.RemoveCard(card);

        m_graveyard.Add(card);
        m_hand.Remove(card);
    }

    /// <summary>
    /// Null from empty piles is a no-op; evil cards get a view but stay out of m_hand.
    /// </summary>
    void GrimoireToHand(CDMCard card)
    {
        if (card == null)
            return;

        // Fires when the hand goes from empty to one card.
        if (m_hand.Count == 0)
        {
            Actor.TriggerEvent(EEvents.DMM_VO_SPELLS_AVAILABLE);
        }

        if (card.GetCardType() != ECardType.EVILCARD)
            m_hand.Add(card);

        m_grimoire.Remove(card);

        // add visual
        if (m_dmHandView && m_dmCardViewPrefab)
        {
            CDMCardView3D cardView = Instantiate(m_dmCardViewPrefab, transform.position, Quaternion.identity) as CDMCardView3D;
            cardView.SetCard(card);
            cardView.SetCardSystem(this);
            m_dmHandView.AddCard(cardView);
        }
    }

    /// <summary>
    /// Counts hand cards whose runtime type is T or derives from it.
    /// </summary>
    public int OnHand<T>() where T : CDMCard
    {
        int res = 0;

        for (int i = 0; i < m_hand.Count; ++i)
        {
            if (m_hand[i] is T)
                ++res;
        }

        return res;
    }

    void BuildTrunk()
    {
        UnityEngine.Object[] cards = Resources.LoadAll(m_cardPath, typeof(CDMCard));

        for (int i = 0; i < cards.Length; ++i)
        {
            CDMCard card = cards[i] as CDMCard;
            if (!card)
                continue;

            // Dictionary.Add throws on a card that is already a key.
            m_cardTrunk.Add(card, card.gameObject);
        }
    }

    void RefillGrimoire()
    {
        while (m_graveyard.Count > 0)
        {
            m_grimoire.Add(m_graveyard[0]);
            m_graveyard.RemoveAt(0);
        }
    }

    /// <summary>
    /// Picks a random card without removing it; GrimoireToHand removes it. The discard pile is
    /// moved back only when the draw pile is empty, and null comes back when both are empty.
    /// </summary>
    CDMCard GetGrimoireTopCard()
    {
        if (m_grimoire.Count == 0 && m_graveyard.Count > 0)
        {
            RefillGrimoire();
        }

        if (m_grimoire.Count == 0)
            return null;

        return m_grimoire[UnityEngine.Random.Range(0, m_grimoire.Count)];
    }

    public bool HasCardSelected()
    {
        return m_selectedCard != null;
    }

    public void CardClicked(CDMCard p_card)
    {
        SetSelectedCard(p_card);
    }

    /// <summary>
    /// Rejects inactive state, the already selected card and cards costing more than current mana;
    /// squad cards whose monster prefab is not a spawner also need the spawn cap to allow them.
    /// </summary>
    public void SetSelectedCard(CDMCard card)
    {
        if (!m_activated)
            return;

        if (card == m_selectedCard)
            return;

        if (card.m_useCost > m_actualMana)
        {
            m_dmActor.TriggerEvent(EEvents.DMM_VO_NOT_ENOUGH_MANA);
            return;
        }

        CDMSquadSpawnCard squadCard = card as CDMSquadSpawnCard;
        if (squadCard && !squadCard.m_monsterPrefab.GetComponent<CSpawnerActor>())
        {
            if (!CDMMain.GetDMModule<CDMMain>().CanSpawnCap(squadCard.m_monsterPrefab))
                return;
        }

        // Switching cards unselects the old one; a fresh selection tells the cursor to prepare a
        // cast.
        if (HasCardSelected())
            UnselectCard();
        else
            m_dmActor.m_dmCursor.PrepareCast();

        
        CFxManager.GetInstance().Play("DMMode/CardClick", Vector3.zero, EFxControl.LocalOnly);
        m_selectedCard = card;
        
        if (m_dmCastHelp)
            m_dmCastHelp.ShowCardHelp(card);

        if (m_dmHandView)
            m_dmHandView.SelectCard(card);

        // One ring per player up to three, each following its player's object.
        if (m_selectedCard.CannotCastNextToPlayers())
        {
            Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

            for (int i = 0; i < m_blockAreas.Count; ++i)
            {
                // More blocks than players count
                if (i >= players.Length)
                    break;

                m_blockAreas[i].m_radius = m_selectedCard.GetCannotCastRadius();
                m_blockAreas[i].Activate(players[i].gameObject);
            }
        }

        if (m_selectedCard is IRangedFeedbackCard)
        {
            m_spellArea.m_radius = (m_selectedCard as IRangedFeedbackCard).GetRadius();
            m_spellArea.Activate(m_dmActor.m_dmCursor.gameObject);
        }

        
    }

    public void UnselectCard()
    {
        if (!m_selectedCard)
            return;

        if (m_selectedCard.CannotCastNextToPlayers())
        {
            for (int i = 0; i < 3; ++i)
            {
                m_blockAreas[i].Deactivate();
            }
        }

        if (m_dmCastHelp)
            m_dmCastHelp.HideCardHelp();

        if (m_spellArea)
            m_spellArea.Deactivate();

        m_dmHandView.UnselectCard();
        m_selectedCard = null;
    }

    /// <summary>
    /// Shows the first two evil cards, the second 0.2 s later, so at least two prefabs are needed.
    /// </summary>
    public void DrawEvilCards()
    {
        GrimoireToHand(m_evilCardGrimoire[0]);
        CallAsync(0.2f, delegate()
        {
            GrimoireToHand(m_evilCardGrimoire[1]);
        });

    }

    public int GetActualMana()
    {
        return m_actualMana;
    }

    public int GetGraveyardCount()
    {
        return m_graveyard.Count;
    }

    public int GetGrimoireCount()
    {
        return m_grimoire.Count;
    }

    public int GetHandCount()
    {
        return m_hand.Count;
    }

    public List<CDMCard> GetHand()
    {
        return m_hand;
    }

    /// <summary>
    /// Stays fixed while the hand is full, because the count advances only below m_handSize.
    /// </summary>
    public float GetTimeLeftToDraw()
    {
        return m_drawTime - m_drawCount;
    }

    public float GetTimeLeftToGainMana()
    {
        return m_manaGainTime.Value - m_manaGainCount;
    }

    public void ChangeDrawTimeByPerc(float perc)
    {
        // perc is a fraction: 0.2 turns 5 s into 6 s; repeated calls compound.
        m_drawTime += m_drawTime * perc;
    }

    public void ChangeManaGainTimeByPerc(float perc)
    {
        m_manaGainTime.AffectByPercentage(perc);
    }

    public bool IsDeactivated()
    {
        return !m_activated;
    }

    /// <summary>
    /// Differs from FullDeactivate only in which hand view method it calls.
    /// </summary>
    public void Deactivate()
    {
        m_dmHandView.Deactivate();
        if (HasCardSelected())
            UnselectCard();

        m_activated = false;
    }

    public void Activate()
    {
        m_dmHandView.Activate();
        m_activated = true;
    }

    public void FullDeactivate()
    {
        m_dmHandView.FullDeactivate();
        if (HasCardSelected())
            UnselectCard();

        m_activated = false;
    }

    CDMSpellCastFeedback m_spellCastFeedback = null;
    public GameObject m_spellCastFeedbackPrefab = null;

    void SpellFeedback(CDMCard cardToFeedback)
    {
        if (m_spellCastFeedback)
        {
            // With the TR_PRESTIGE trait, half the time the feedback shows a different random card
            // from all three piles.
            if (m_dmActor.GetDMTrait() == EDMTrait.TR_PRESTIGE && UnityEngine.Random.value < 0.5f)
            {
                List<CDMCard> cards = new List<CDMCard>();
                cards.AddRange(m_grimoire);
                cards.AddRange(m_hand);
                cards.AddRange(m_graveyard);

                CDMCard oldCard = cardToFeedback;
                while (cardToFeedback == oldCard)
                {
                    cardToFeedback = cards[UnityEngine.Random.Range(0, cards.Count)];
                }
            }

            m_spellCastFeedback.Show(cardToFeedback);
        }
    }
}
