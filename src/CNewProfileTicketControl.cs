/*
 * Switches a new-profile ticket between a sample view and an edit view with a name text box. The
 * first press opens the editor and focuses the box. The second press either shows a duplicate-name
 * error or sends CNewProfileEvent with the typed name, then returns to the sample view. MENU_BACK
 * while editing cancels.
 */
using UnityEngine;

public class CNewProfileTicketControl : CBaseWidgetComponent<CWidget> 
{
	public CWidget m_sampleWidget;
	public CWidget m_editWidget;
	public CTextBox m_nameTextBox;
	public CTextBoxErrorSetter m_errorLabel;
	
	/// <summary>
	/// True between the first and second press. It decides whether a press opens the editor or
	/// submits the name.
	/// </summary>
	bool editing;
	
	void Start ()
	{
		Widget.AddEventListener(this);
	}

	protected void CInputInteractEvent(CInputInteractEvent e)
	{
		CInputInteractEvent ev = (CInputInteractEvent) e;
		
		if(ev.m_button == EInputButtons.MENU_BACK && editing)
		{
			e.Skip();
			m_sampleWidget.Activate();
			m_editWidget.Deactivate();
			IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(Widget);
			cursor.Select(Widget);
			editing = false;
		}
	}
	
	protected void CButtonEvent(CButtonEvent e)
	{
		// Only presses on this widget itself count.
		if(e.GetSender() != Widget)
			return;
		
		e.Skip();
		if(!editing)
		{
			editing = true;
			m_sampleWidget.Deactivate();
			m_editWidget.Activate();
			IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(Widget);
			cursor.Select(m_nameTextBox);
			m_nameTextBox.DefaultIteract(cursor);
		}
		else
		{
			if(CProfileController.GetInstance().ProfileAlreadyExists(m_nameTextBox.Text))
			{
				if(m_errorLabel != null)
				{
					m_errorLabel.Show("PROFILE_NAME_ALREADY_EXIST");
				}
			}
			else Widget.SendEvent(new CNewProfileEvent(Widget, m_nameTextBox.Text));

			// This runs on both paths, so a duplicate name also closes the editor and needs
			// another press to retry.
			editing = false;
			m_sampleWidget.Activate();
			m_editWidget.Deactivate();

			IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(Widget);
			cursor.Select(Widget);
		}
	}
	
	protected void CMouseClickOutEvent(CMouseClickOutEvent e)
	{
		m_nameTextBox.HasFocus = false;
	}
}
