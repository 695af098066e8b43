/*
 * Abstract base for dungeon-master cards: subclasses supply Use and GetCardType, while the base
 * holds cast settings and costs and builds an item description from its own name, evil cost,
 * initial flag, card type and a bundle looked up by name and m_bundleName.
 */
using System;
using UnityEngine;

public abstract class CDMCard : CItemDescriptionProvider
{
	public bool m_initial = true;
	public String m_spellName = "<NO NAME YET!";
	public ECardCastType m_castType;
	public float m_cannotCastNextToPlayersRadius;
	public int m_useCost;
	public int m_evilCost;
	public String m_bundleName;
	
	public abstract Boolean Use(CDMActor source, CDMCursor cursor);
	
	public abstract ECardType GetCardType();
	
	public virtual void DirectionPreCast(CDMActor source, CDMCursor cursor)
	{
	}

    /// <summary>
    /// A radius above zero turns the restriction on; zero or any negative value turns it off.
    /// </summary>
    public Boolean CannotCastNextToPlayers()
    {
        return m_cannotCastNextToPlayersRadius > 0;
    }

    public float GetCannotCastRadius()
    {
        return m_cannotCastNextToPlayersRadius;
    }
	
	public override String ToString ()
	{
		return this.GetType().ToString();
	}
	
	public override IItemDescription GetDescription ()
	{
		return new CDMCardDescription(this.name, EEquipmentType.DM_CARD, m_evilCost, 
			m_initial, CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(this.name, m_bundleName), GetCardType());
	}
}
