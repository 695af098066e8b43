/*
 * Holds one deck setup: a boss commander, a trait, a possession ability and, for each card
 * category, a list of card names. Cards are stored by name only. GetAllCards resolves those names
 * against the card prefabs loaded from resources, and IsPlayable uses that result to check how
 * many cards of each category the deck holds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CDMDeckInfo
{
    private EDMCommander m_boss;
    private EDMTrait m_trait;
    private EDMPossessionAbilities m_possessAbility;
    private SortedDictionary<ECardType, List<string>> m_cardIdsByType = new SortedDictionary<ECardType, List<string>>();

    public CDMDeckInfo()
    {
        // Creating an empty list for every enum value lets the other methods index by any category
        // without a missing-key check, as long as CardsByType is not replaced by a dictionary that
        // lacks one.
        Array types = Enum.GetValues(typeof(ECardType));
        foreach (ECardType type in types)
        {
            m_cardIdsByType.Add(type, new List<string>());
        }
    }

    public int GetCardCount()
    {
        Array types = Enum.GetValues(typeof(ECardType));

        int count = 0;

        foreach (ECardType type in types)
        {
            count += m_cardIdsByType[type].Count;
        }

        return count;
    }

    public int GetCardCount(ECardType t)
    {
        return m_cardIdsByType[t].Count;
    }

    public bool Contains(ECardType t, CDMCard card)
    {
        // Matching is by the card object's name, so two cards that share a name count as the same
        // card.
        return m_cardIdsByType[t].Contains(card.name);
    }

    public bool IsPlayable()
    {
        Dictionary<ECardType, List<CDMCard>> decks = GetAllCards();
        // A deck is playable with exactly 3 monster, 2 special and 7 spell cards and a chosen
        // boss; 3, 2 and 6 fails. Names that resolve to no card still count, because GetAllCards
        // keeps a null entry for them.
        return
                decks[ECardType.MONSTER].Count == 3
                && decks[ECardType.SPECIAL].Count == 2
                && decks[ECardType.SPELL].Count == 7
                && Boss != EDMCommander.NONE;
    }

    public void AddCard(ECardType t, CDMCard card)
    {
        string id = card.name;
        // Duplicates are not checked, so adding the same card twice stores its name twice.
        m_cardIdsByType[t].Add(id);
    }

    public void RemoveCard(ECardType t, CDMCard card)
    {
        string id = card.name;
        // Removes only the first occurrence of the name.
        m_cardIdsByType[t].Remove(id);
    }

    public Dictionary<ECardType, List<CDMCard>> GetAllCards()
    {
        Dictionary<ECardType, List<CDMCard>> result = new Dictionary<ECardType, List<CDMCard>>();
        // Every call loads all assets under this resource path again, including each call made
        // from IsPlayable.
        UnityEngine.Object[] assetCards = Resources.LoadAll("DMMode/Cards");

        List<CDMCard> cards = new List<CDMCard>();

        foreach (UnityEngine.Object card in assetCards)
        {
            GameObject go = card as GameObject;
            if (go != null)
            {
                CDMCard script = go.GetComponent<CDMCard>();
                if (script != null)
                {
                    cards.Add(script);
                }
            }
        }

        foreach (var cardKVP in m_cardIdsByType)
        {
            var cardList = new List<CDMCard>();
            result.Add(cardKVP.Key, cardList);

            foreach (var id in cardKVP.Value)
            {
                // A name with no matching prefab gives null, which is still added, so each list's
                // count matches the stored names.
                CDMCard card = cards.Find(card2 => card2.name == id);
                cardList.Add(card);
            }
        }

        return result;
    }

    public SortedDictionary<ECardType, List<string>> CardsByType
    {
        get { return m_cardIdsByType; }
        set { m_cardIdsByType = value; }
    }

    public EDMTrait Trait
    {
        get { return m_trait; }
        set { m_trait = value; }
    }

    public EDMPossessionAbilities PossessAbility
    {
        get { return m_possessAbility; }
        set { m_possessAbility = value; }
    }

    public EDMCommander Boss
    {
        get { return m_boss; }
        set { m_boss = value; }
    }
}
