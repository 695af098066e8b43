/*
 * Widget that runs its default interaction on a left click sent by itself: it plays the
 * confirmation sound and sends a CButtonEvent. The button listens to its own events, and its
 * minimum size is its children's area.
 */
using UnityEngine;

public class CButton : CWidget
{
    //the mouse must pass over to selected
    public bool m_forceWantMouse = true;

    public EInterfaceSound m_confirmationSound = EInterfaceSound.CLICK_SMALL;
    protected override void BeforeAwake()
    {
        base.BeforeAwake();
        // Set after base.BeforeAwake, so this value replaces whatever the base setup assigned.
        if (m_forceWantMouse)
        {
            m_wantMouse = true;
        }
        AddEventListener(this);
    }

    protected override bool BaseDefaultInteraction(IInterfaceCursor cursor)
    {
            PlaySound(m_confirmationSound);
            SendEvent(new CButtonEvent(this, cursor));
            return true;
    }

    public override Vector2 MinimumArea()
    {
        m_size = ChildsArea();
        return m_size;
    }

    protected void CMouseClickEvent(CMouseClickEvent e)
    {
        if (e.GetSender() == this && e.Button == 0)
        {
            DefaultIteract(CInterfaceCursorProvider.GetRelatedCursor(this));

            e.Skip();
        }
    }

    public override bool MouseOverCondition(Vector2 pos)
    {
        return true;
    }
}
