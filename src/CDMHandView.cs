/*
 * Shows the player's hand: mana crystals, the draw timer and card views in a normal and an evil
 * container. All cards share one list, whose index is the selection index used by SelectCard. Card
 * views report button presses through HandleEvent, which selects the card and tells the card
 * system. SetCardSystem must be called before the first Update, which reads the draw timer every
 * frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDMHandView : CCriticalComponent, IEventListener 
{
    public CIcon m_manaCristalPrefab;
    public CLabel m_timeLabel;
    public CHorizontalOrganizer m_manaContainer;
    public CHorizontalOrganizer m_cardContainer;
    public CHorizontalOrganizer m_evilCardContainer;

    private CDMCardSystem m_cardSystem;

    /// <summary>
    /// Index into m_cards, or -1 when nothing is selected.
    /// </summary>
    private int m_selectedCard = -1;

    /// <summary>
    /// Holds both normal and evil card views.
    /// </summary>
    private List<CDMCardView> m_cards = new List<CDMCardView>();
    private List<CIcon> m_manaCristals = new List<CIcon>();

    private void Update()
    {
        m_timeLabel.TextCode = "<" + CUnityUtils.ToClockFormat(m_cardSystem.GetTimeLeftToDraw());
    }

    public void SetCardSystem(CDMCardSystem system)
    {
        m_cardSystem = system;
    }

    public void ChangeManaCount(int val)
    {
        // A positive count adds crystals, a negative one removes from the end, and zero does
        // nothing.
        if (val > 0)
        {
            for (int i = 0; i < val; i++)
            {
                CIcon l_crystal = (CIcon)GameObject.Instantiate(m_manaCristalPrefab);
                if (m_manaCristals.Count != 0)
                {
                    // Each new crystal sorts after the last one; the first keeps the prefab's
                    // priority.
                    l_crystal.PriorityFloat = m_manaCristals[m_manaCristals.Count - 1].PriorityFloat + 1;
                }

                m_manaContainer.AddChild(l_crystal);
                l_crystal.transform.parent = m_manaContainer.transform;
                m_manaCristals.Add(l_crystal);
            }
        }
        else
        {
            for (int i = 0; i < -val; i++)
            {
                // Removing more crystals than exist stops once none are left.
                if (m_manaCristals.Count == 0)
                {
                    break;
                }
                CIcon l_crystal = m_manaCristals[m_manaCristals.Count - 1];
                m_manaContainer.RemoveChild(l_crystal);
                GameObject.Destroy(l_crystal.gameObject);
                m_manaCristals.RemoveAt(m_manaCristals.Count - 1);
            }
        }
    }

    public void AddEvilCard(CDMCardView card)
    {
        card.transform.parent = m_evilCardContainer.transform;

        m_evilCardContainer.AddChild(card);

        // Earlier cards get higher priority: 10000 for the first, 9900 for the second, and so on.
        card.PriorityFloat = 10000 - m_cards.Count * 100;

        m_cards.Add(card);

        card.AddEventListener(this);
    }

    public void AddCard(CDMCardView card)
    {
        card.transform.parent = m_cardContainer.transform;

        m_cardContainer.AddChild(card);

        card.PriorityFloat = 10000 - m_cards.Count * 100;

        m_cards.Add(card);

        card.AddEventListener(this);
    }

    public void RemoveEvilCard(CDMCard card)
    {
        // Only the last view showing this card is removed, whether or not it is in the evil
        // container.
        for (int i = m_cards.Count - 1; i >= 0; i--)
        {
            if (m_cards[i].GetDMCard() == card)
            {
                m_evilCardContainer.RemoveChild(m_cards[i]);
                GameObject.Destroy(m_cards[i].gameObject);
                m_cards.RemoveAt(i);
                break;
            }
        }
    }

    public void RemoveCard(CDMCard card)
    {
        for (int i = m_cards.Count - 1; i >= 0; i--)
        {
            if (m_cards[i].GetDMCard() == card)
            {
                m_cardContainer.RemoveChild(m_cards[i]);
                GameObject.Destroy(m_cards[i].gameObject);
                m_cards.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Every view showing this card is unselected and the selection is cleared.
    /// </summary>
    public void UnselectCard(CDMCard card)
    {
        for (int i = m_cards.Count - 1; i >= 0; i--)
        {
            if (m_cards[i].GetDMCard() == card)
            {

                m_cards[i].UnselectCard();
                m_selectedCard = -1;
            }
        }
    }

    public void HandleEvent(IEvent e)
    {
        for (int i = 0; i < m_cards.Count; i++)
        {
            // Only button events sent by a card view in the list select a card.
            if (e.GetSender() == m_cards[i] && e is CButtonEvent)
            {
                SelectCard(i);
            }
        }
    }

    public void SelectCard(int index)
    {
        // The previous selection is unselected unless it is the same card or its index is now
        // beyond the list.
        if (m_selectedCard != -1 && m_selectedCard != index && m_cards.Count > m_selectedCard)
        {
            m_cards[m_selectedCard].UnselectCard();
        }
        
        m_selectedCard = index;
        m_cards[index].SelectCard();

        m_cardSystem.SetSelectedCard(m_cards[index].GetDMCard());
    }

    public void Activate()
    {
        CWidget[] l_childs = GetComponentsInChildren<CWidget>();

        for (int i = 0; i < l_childs.Length; i++)
        {
            l_childs[i].Activate();
        }
    }

    public void Deactivate()
    {
        CWidget[] l_childs = GetComponentsInChildren<CWidget>();

        for (int i = 0; i < l_childs.Length; i++)
        {
            l_childs[i].Deactivate();
        }
    }
}
