/*
 * Holds a deck being edited in the lobby: three card maps keyed by slot position (spells,
 * monsters, specials) plus a boss, trait and possession ability, exposed through
 * IDMLobbyDeckModel. Callers edit it with SetCard, removeCard and the Set methods, or replace
 * everything by assigning DMDeck. Reading DMDeck builds a new CDMDeckInfo from the current state.
 * Textures are loaded from the FakeCards3d resources folder by enum name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CDeckViewAddapter : IDMLobbyDeckModel {
	/// <summary>
	/// Per-type card limits (spells 7, monsters 3, specials 2, the other listed types 0); Limit
	/// indexes this map directly, so a type not listed here throws.
	/// </summary>
	private Dictionary<ECardType, int> m_limits;
	private Dictionary<int,CDMCard> m_spells;
	private Dictionary<int,CDMCard> m_monsters;
	private Dictionary<int,CDMCard> m_specials;
	
	private EDMCommander m_boss;
	private EDMTrait m_trait;
	private EDMPossessionAbilities m_possessionAbility;
	
	
	public CDeckViewAddapter(){
		m_limits = new Dictionary<ECardType, int>() {
			{ECardType.SPELL,7},
			{ECardType.MONSTER,3},
			{ECardType.SPECIAL,2},
			{ECardType.EVILCARD,0},
			{ECardType.NONE,0},
			{ECardType.SPAWNER,0}
		};
		m_spells = new Dictionary<int, CDMCard>();
		m_monsters = new Dictionary<int, CDMCard>();
		m_specials = new Dictionary<int, CDMCard>();
	}
	
	IDictionary<int, CDMCard> IDMLobbyDeckModel.Spells {
		get {
			return m_spells;
		}
	}
	
	IDictionary<int, CDMCard> IDMLobbyDeckModel.Monsters {
		get {
			return m_monsters;
		}
	}
	
	IDictionary<int, CDMCard> IDMLobbyDeckModel.Specials {
		get {
			return m_specials;
		}
	}
	
	
	Texture2D IDMLobbyDeckModel.BossTexture {
		get {
			// The enum's default value counts as no boss chosen and shows the NullCardSmall
			// placeholder.
			if(m_boss == default(EDMCommander))
				return Resources.Load("FakeCards3d/NullCardSmall", typeof(Texture2D)) as Texture2D;
			return Resources.Load("FakeCards3d/" + m_boss.ToString(), typeof(Texture2D)) as Texture2D;
		}
	}
	
	Texture2D IDMLobbyDeckModel.TraitTexture {
		get {
			if(m_trait == default(EDMTrait))
				return Resources.Load("FakeCards3d/SLOT_RING", typeof(Texture2D)) as Texture2D;
			return Resources.Load("FakeCards3d/" + m_trait.ToString(), typeof(Texture2D)) as Texture2D;
		}
	}
	
	/// <summary>
	/// There is no default check here, so the default value's name is loaded like any other name.
	/// </summary>
	Texture2D IDMLobbyDeckModel.PossessTexture {
		get {
			return Resources.Load("FakeCards3d/" + m_possessionAbility.ToString(), typeof(Texture2D)) as Texture2D;
		}
	}
		
	public int Limit(ECardType type) {
		return m_limits[type];
	}
	
	public Dictionary<int,CDMCard> GetDictionary(ECardType cardType)
	{
		switch (cardType) 
		{
			case ECardType.SPELL:
				return m_spells;
			case ECardType.MONSTER:
				return m_monsters;
			case ECardType.SPECIAL:
				return m_specials;
			default:
				// Only the three card types with maps are supported; any other type throws here.
				throw new UnityException("Card type not in catalog");
		}
	}
	
	public void removeCard(int pos, ECardType cardType)
	{
		switch (cardType) 
		{
			// Filtering first means removing a card of any other type does nothing instead of
			// throwing.
			case ECardType.MONSTER:                
			case ECardType.SPECIAL:
			case ECardType.SPELL:
				GetDictionary(cardType).Remove(pos);
				break;
		}			
	}
	
	public void SetCard(int pos, CDMCard card)
	{
		// The card's own type picks the map, so pos is a slot within that type, and an occupied
		// slot is overwritten.
		GetDictionary(card.GetCardType())[pos] = card;
	}
	
	public void SetBoss(EDMCommander boss)
	{
		m_boss = boss;
	} 
	
	public void SetTrait(EDMTrait trait)
	{
		m_trait = trait;
	}
	
	public void SetPossessAbility(EDMPossessionAbilities pa)
	{
		m_possessionAbility = pa;
	}

	public CDMDeckInfo DMDeck {
		get {
			CDMDeckInfo info = new CDMDeckInfo();
			info.Boss = m_boss;
			info.Trait = m_trait;
			info.PossessAbility = m_possessionAbility;
			// Slot keys are dropped; cards are added in the maps' enumeration order, spells, then
			// monsters, then specials.
			foreach(KeyValuePair<int, CDMCard> cardPair in m_spells)
			{
				info.AddCard(cardPair.Value.GetCardType(), cardPair.Value);
			}
			
			foreach(KeyValuePair<int, CDMCard> cardPair in m_monsters)
			{
				info.AddCard(cardPair.Value.GetCardType(), cardPair.Value);
			}
			
			foreach(KeyValuePair<int, CDMCard> cardPair in m_specials)
			{
				info.AddCard(cardPair.Value.GetCardType(), cardPair.Value);
			}
			return info;
		}
		set {
			CDMDeckInfo info = value as CDMDeckInfo;
			m_boss = info.Boss;
			m_trait = info.Trait;
			m_possessionAbility = info.PossessAbility;
			Dictionary<ECardType, List<CDMCard>> allCards = info.GetAllCards();
			// Old slots are discarded and each list is re-keyed from zero, so three spells become
			// slots 0, 1 and 2.
			m_spells.Clear();
			m_monsters.Clear();
			m_specials.Clear();
			List<CDMCard> spells = allCards[ECardType.SPELL];
			for(int i = 0 ; i < spells.Count ; ++i){
				m_spells.Add(i, spells[i]);	
			}
			List<CDMCard> monsters = allCards[ECardType.MONSTER];
			for(int i = 0 ; i < monsters.Count ; ++i){
				m_monsters.Add(i, monsters[i]);	
			}
			List<CDMCard> specials = allCards[ECardType.SPECIAL];
			for(int i = 0 ; i < specials.Count ; ++i){
				m_specials.Add(i, specials[i]);	
			}
		}
	}
}
