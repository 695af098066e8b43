/*
 * A button that tints its background green while clicked, red when the card costs more than
 * current mana and gray otherwise. SetCard and SetCardSystem feed it; InnerUpdate does nothing
 * until the card system is set.
 */
using UnityEngine;

public class CDMCardView : CButton
{
    public CLabel m_nameLabel = null;
    public CLabel m_useCostLabel = null;
    public CIcon m_image = null;

    protected override void StartMe()
    {
        base.StartMe();
        m_backgroud.m_desiredColor = Color.gray;
    }

    public override void InnerUpdate()
    {
        if (!m_cardSystem)
            return;

        if (!IsClicked())
        { 
            if (m_card.m_useCost > m_cardSystem.GetActualMana())
            {
                m_backgroud.m_desiredColor = Color.red;
            }
            else
            {
                m_backgroud.m_desiredColor = Color.gray;
            }
        }
        else
        {
            m_backgroud.m_desiredColor = Color.green;
        }
    }

    bool m_clicked = false;

    CDMCard m_card = null;
    CDMCardSystem m_cardSystem = null;

    public void SetCard(CDMCard card)
    {
        m_card = card;
    }

    public void SetCardSystem(CDMCardSystem system)
    {
        m_cardSystem = system;
    }

    public void SelectCard()
    {
        m_clicked = true;
    }

    public void UnselectCard()
    {
        m_clicked = false;
    }

    public bool IsClicked()
    {
        return m_clicked;
    }

    public CDMCard GetDMCard()
    {
        return m_card;
    }
}
