/// <summary>
/// Abstract base for spell cards; it holds a spell category and reports the SPELL card type.
/// </summary>
public abstract class CDMSpellCard : CDMCard 
{
	public ESpellCategory m_spellCategory;

    protected CDMSpellCard() { }

    public override ECardType GetCardType() { return ECardType.SPELL; }


}
