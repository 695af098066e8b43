/*
 * Widget for stepping through a list with optional left and right buttons. It listens to both
 * buttons and turns a press into a CEventPrevious or CEventNext that it sends itself, then tries
 * to take the cursor's selection. Left and right directional input press the matching button
 * through its default interaction.
 */
using UnityEngine;

public class CGenericList : CWidget
{
    //can be null
    public CButton m_leftButton;
    //can be null
    public CButton m_rightButton;

    protected override void AwakeMe()
    {
        base.AwakeMe();
        AddEventListener(this);
        if (m_leftButton != null)
        {
            m_leftButton.AddEventListener(this);
        }
        if (m_rightButton != null)
        {
            m_rightButton.AddEventListener(this);
        }
    }

    public void CButtonEvent(IEvent e)
    {
        if (e.GetSender() == m_leftButton)
        {
            SendEvent(new CEventPrevious(this));
            TrySelect();
            e.Skip();
        }
        else if (e.GetSender() == m_rightButton)
        {
            SendEvent(new CEventNext(this));
            TrySelect();
            e.Skip();
        }
    }

    public void CNewValueSetted(CNewValueSetted e)
    {
        TrySelect();
    }

    public void TrySelect()
    {
        // Only a selectable widget that is not already selected is selected; when there is no
        // related cursor, nothing happens.
        if (m_isSelectable && !IsSelected)
        {
            IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(this);
            if (cursor != null)
            {
                cursor.Select(this);
            }
        }
    }

    public override bool Direction(EWidgetDirections direction)
    {
        if (direction == EWidgetDirections.LEFT && m_leftButton != null)
        {
            // Returns the button's own interaction result; without a matching button, the
            // direction goes to base handling.
            return m_leftButton.DefaultIteract(null);
        }
        if (direction == EWidgetDirections.RIGHT && m_rightButton != null)
        {
            return m_rightButton.DefaultIteract(null);
        }
        return base.Direction(direction);
    }
}
