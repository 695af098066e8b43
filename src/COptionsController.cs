/*
 * Drives the options screen: a help-hint toggle and buttons that open help pages, the controls
 * overlay and the credits as pop-up widgets. Only one pop-up is held at a time in m_popUpInstance.
 * Every opener closes the current one first, and opening blocks input drop-in until ClosePopUp
 * unblocks it. Handler methods are named for an event type and a widget tag. The class adds itself
 * as event listener to its own widget and to each pop-up it opens, so buttons inside the pop-ups
 * reach it too. Help pages are stepped through CHelpSystem.s_helpPopUpContents by an index that is
 * -1 while no page is shown.
 */
using System;
using UnityEngine;

public class COptionsController : CBaseWidgetComponent<CWidget>
{
	/// <summary>
	/// The one open pop-up, replaced whenever another opens.
	/// </summary>
	private CWidget m_popUpInstance;

	private static string s_creditsPopUpPath = "CreditsPopUp";
	private static string s_helpPopUpPath = "OptionsHelpPopUp";
	private static string s_controlsPopUpPath = "ControlsOverlay";
	private int m_currentPopUpIndex = -1;

	protected void Start()
	{
		// The checkbox reads HelpHint through the provider, so it follows the toggle handler below
		// without being set directly.
		Widget.ExecuteOnTagged<CCheckBox>("cbxHelpHint", w => w.SetInfoProvider( () => CGameOptionController.HelpHint ) );
		Widget.AddEventListener( this );
	}

	private void CButtonEvent_btnHelpHint( CButtonEvent e )
	{
		CGameOptionController.HelpHint = !CGameOptionController.HelpHint;
		e.Skip();
	}

	/// <summary>
	/// Unblocks drop-in before destroying the pop-up; with no live pop-up it does nothing.
	/// </summary>
	void ClosePopUp()
	{
		if ( m_popUpInstance )
		{
			CInputController.GetInstance().BlockDropIn(false);
			CWidget.DestroyWidget( m_popUpInstance );
		}
	}

	/// <summary>
	/// Replaces any pop-up with one help page and blocks drop-in. It fills the page from helpInfo,
	/// sets its content area to full width and 92% of the height, and hides its try area.
	/// </summary>
	private void CreateHelpPopUp( CHelpSystem.CHelpPopUpInfo helpInfo )
	{
		ClosePopUp();

		CInputController.GetInstance().BlockDropIn();
		var prefab = Resources.Load( s_helpPopUpPath );
        GameObject go = (GameObject)UnityEngine.Object.Instantiate( prefab );
        m_popUpInstance = go.GetComponent<CWidget>();

		CHelpSystem.FillHelpContent( m_popUpInstance, helpInfo );

		m_popUpInstance.ExecuteOnTagged<CRelativeFrame>( "rfContentArea", w => w.relativeArea = new Rect( 0, 0, 1, 0.92f ) );
		m_popUpInstance.ExecuteOnTagged<CRelativeFrame>( "rfTryArea", w => w.Deactivate() );
		m_popUpInstance.Activate();

		// Listening on the pop-up lets its next, previous and quit buttons reach this class.
		m_popUpInstance.AddEventListener( this );
	}

	/// <summary>
	/// Advances one page, starting at 0 from the closed state. With three pages, pressing from
	/// index 2 makes it 3, which clamps back to 2 without rebuilding, so the open page stays.
	/// </summary>
	private void CButtonEvent_btnNextHelpPopUp( CButtonEvent e )
	{
		if ( m_currentPopUpIndex == -1 )
		{
			m_currentPopUpIndex = 0;
		}
		else
		{
			++m_currentPopUpIndex;
		}

		if ( m_currentPopUpIndex >= CHelpSystem.s_helpPopUpContents.Count )
		{
			m_currentPopUpIndex = CHelpSystem.s_helpPopUpContents.Count - 1;
		}
		else
		{
			CreateHelpPopUp( CHelpSystem.s_helpPopUpContents[ m_currentPopUpIndex ] );
			// On the last page the freshly built pop-up loses its next button.
			if ( m_currentPopUpIndex + 1 >= CHelpSystem.s_helpPopUpContents.Count
				&& m_popUpInstance != null )
			{
				m_popUpInstance.ExecuteOnTagged<CWidget>( "btnNextHelpPopUp", w => w.Deactivate() );
			}
		}
		e.Skip();
	}
	
	private void CButtonEvent_btnControls( CButtonEvent e )
	{
		ClosePopUp();
		CInputController.GetInstance().BlockDropIn();
		var prefab = Resources.Load( s_controlsPopUpPath );
        GameObject go = (GameObject)UnityEngine.Object.Instantiate( prefab );
        m_popUpInstance = go.GetComponent<CWidget>();

		CWidgetDrawer.PromoteWidgetToTopLayer( m_popUpInstance );
		CInterfaceCursorProvider.CreateCursor( m_popUpInstance );
		m_popUpInstance.AddEventListener( this );
		e.Skip();
	}

	/// <summary>
	/// Closes the controls overlay only when the input mapping serializes; otherwise it leaves the
	/// overlay open and shows an incomplete-mapping message. This handler does not skip the event.
	/// </summary>
	private void CButtonEvent_btnQuitControls( CButtonEvent e )
	{
		bool res = CInputController.GetInstance().SerializeInputMapping();
		
		if ( res )
		{
			ClosePopUp();
		}
		else
		{
			CDialogsService.GetInstance().ShowMessageDialog( null, "InputMappingIncomplete" );
		}
	}

	/// <summary>
	/// Asks for confirmation from the pressing cursor's profile; defaults are restored on every
	/// input only once the dialog succeeds with a yes. The event is skipped right away, before the
	/// answer arrives.
	/// </summary>
	private void CButtonEvent_btnRestoreDefaults( CButtonEvent e )
	{
	    CTypedFuture<bool> confirmationFuture = CDialogsService.GetInstance().ShowConfirmationDialog(e.m_cursor.LastActionProfile, "SetDefaultInputConfirmation");
        confirmationFuture.OnSuccess = (r) =>
          {
              if (!confirmationFuture.Value)
              {
                  return;
              }

              var inputs = CInputController.GetInstance().GetAllInputs();
              foreach (var input in inputs)
              {
                  input.SetDefaultMappings();
              }
          };
		e.Skip();		
	}
	
	/// <summary>
	/// Steps back one page; from the closed state it opens page 0. From index 0 it drops to -1,
	/// clamps back to 0 and rebuilds nothing.
	/// </summary>
	private void CButtonEvent_btnPreviousHelpPopUp( CButtonEvent e )
	{
		if ( m_currentPopUpIndex == -1 )
		{
			m_currentPopUpIndex = 0;
		}
		else
		{
			--m_currentPopUpIndex;
		}
		
		if ( m_currentPopUpIndex < 0 )
		{
			m_currentPopUpIndex = 0;
		}
		else
		{
			CreateHelpPopUp( CHelpSystem.s_helpPopUpContents[ m_currentPopUpIndex ] );
			// On the first page the previous button is hidden.
			if ( m_currentPopUpIndex <= 0
				&& m_popUpInstance != null )
			{
				m_popUpInstance.ExecuteOnTagged<CWidget>( "btnPreviousHelpPopUp", w => w.Deactivate() );
			}
		}
		e.Skip();
	}

	/// <summary>
	/// Resetting to -1 makes the next help opening start at page 0.
	/// </summary>
	private void CButtonEvent_btnQuitHelpPopUp( CButtonEvent e )
	{
		m_currentPopUpIndex = -1;
		ClosePopUp();
		e.Skip();
	}

	/// <summary>
	/// Opens the first help page, so s_helpPopUpContents must hold at least one entry; unlike the
	/// other handlers it does not skip the event.
	/// </summary>
	private void CButtonEvent_btnOptionsHowToPlay( CButtonEvent e )
	{
		m_currentPopUpIndex = 0;
		CreateHelpPopUp( CHelpSystem.s_helpPopUpContents[ m_currentPopUpIndex ] );
		if ( m_currentPopUpIndex <= 0
			&& m_popUpInstance != null )
		{
			m_popUpInstance.ExecuteOnTagged<CWidget>( "btnPreviousHelpPopUp", w => w.Deactivate() );
		}
	}

	/// <summary>
	/// Credits close themselves when their scroll reaches the end.
	/// </summary>
	private void CScrollEndEvent_scrCredits( CScrollEndEvent e )
	{
		ClosePopUp();
		e.Skip();
	}

	private void CButtonEvent_btnCreditsBack( CButtonEvent e )
	{
		ClosePopUp();
		e.Skip();
	}

	/// <summary>
	/// Opens the credits on the top drawing layer with their own cursor, as the controls overlay
	/// does.
	/// </summary>
	private void CButtonEvent_btnCredits( CButtonEvent e )
	{
		ClosePopUp();
		CInputController.GetInstance().BlockDropIn();
		var prefab = Resources.Load( s_creditsPopUpPath );
        GameObject go = (GameObject)UnityEngine.Object.Instantiate( prefab );
        m_popUpInstance = go.GetComponent<CWidget>();
		
		CWidgetDrawer.PromoteWidgetToTopLayer( m_popUpInstance );
		CInterfaceCursorProvider.CreateCursor( m_popUpInstance );
		m_popUpInstance.AddEventListener( this );
		e.Skip();
	}

}
