/*
 * Builds and runs the in-game pause window for one profile, as a plain object that listens to the
 * window's button events. The constructor picks the DM layout when the profile owns the DM seat,
 * stops local heroes and lists the match challenges. It also hides the lobby entry off the server
 * and the invite entry unless connected as server. Every handler except invite first requires some
 * local seat. Resume, lobby, break and quit call the unpause callback with the profile, and
 * resume, lobby and break also destroy the window.
 */
using System;
using UnityEngine;

public class CPauseMenuController
{
	static string m_prefabPath = "PauseMenu";
	static string m_dmPrefabPath = "DMPauseMenu";
	static string m_challengePrefabPath = "ChallengePauseDescription";
	CHeroInputBrain m_inputBrain;
	bool m_deactivated;
	CWidget m_window;
	IProfile m_profile;

    System.Action<IProfile> m_unpause;

    System.Action<IProfile> m_takeABreak;

    public CPauseMenuController(IProfile profile, System.Action<IProfile> unpause, System.Action<IProfile> takeABreak )
    {
        // The DM seat's profile gets its own pause layout; any other profile gets the standard
        // one.
        var prefab = Resources.Load( profile.Equals( CGameController.GetInstance().GetDmSeat().Profile ) ? m_dmPrefabPath : m_prefabPath );
        GameObject window = (GameObject)UnityEngine.Object.Instantiate(prefab);

        m_profile = profile;
        m_takeABreak = takeABreak;
        m_unpause = unpause;

        m_window = window.GetComponentInChildren<CWidget>();
        m_window.AddEventListener(this);

        CWidgetDrawer.PromoteWidgetToTopLayer(m_window);

        CInterfaceCursorProvider.CreateCursor( m_window, profile );

		SetChallenges( m_window, CMatchController.GetInstance().ChallengeNames );

        // Stops movement and turning of each local hero as the menu opens.
        BeforePauseHeroSetup();

		if ( !CNetwork.IsServer() )
		{
			// Clients lose the go-to-lobby entry; the invite entry also needs an active
			// connection.
			m_window.ExecuteOnTagged<CSpacer>( "spcGoToLobby", obj => obj.Deactivate( true ) );
		}

		if ( !CNetwork.IsConnected() || !CNetwork.IsServer() )
		{
			m_window.ExecuteOnTagged< CSpacer > ("spcInviteFriends", obj => obj.Deactivate( true ) );
		}
    }

    /// <summary>
    /// Only locally allocated seats with a spawned hero are touched; remote and empty seats are
    /// left alone.
    /// </summary>
    private void BeforePauseHeroSetup()
    {
        CGameSeat[] activeSeats = CGameController.GetInstance().GetAllGameSeats();

        foreach (var gameSeat in activeSeats)
        {
            if (gameSeat.State == ESeatState.LOCAL_ALLOCATED && gameSeat.GameplayInfo.Hero != null)
            {
                gameSeat.GameplayInfo.Hero.StopMoving();
                gameSeat.GameplayInfo.Hero.StopTurning();
            }
        }
    }

	/// <summary>
	/// Rebuilds the challenge list: it clears old entries and adds one prefab per name with text
	/// codes Challenge_&lt;name&gt; and Challenge_&lt;name&gt;_description. The list is hidden when
	/// challenges is null or empty, and a window without a voChallenges widget is skipped.
	/// </summary>
	public void SetChallenges( CWidget w, string[] challenges )
	{
		var voChallenges = w.FindTagged<CWidget>( "voChallenges" );
		if ( voChallenges == null )
		{
			return;
		}
		var prefab = Resources.Load( m_challengePrefabPath );
		voChallenges.ClearChilds(true);
		if ( challenges != null
			&& challenges.Length > 0 )
		{
			voChallenges.Activate();
			for ( var i = 0; i < challenges.Length; ++i )
			{
				var c = voChallenges.AddChild( (GameObject)UnityEngine.Object.Instantiate( prefab ) );
				c.ExecuteOnTagged<CLabel>( "lblName", lbl => lbl.TextCode = "Challenge_" + challenges[ i ] );
				c.ExecuteOnTagged<CLabel>( "lblDescription", lbl => lbl.TextCode = "Challenge_" + challenges[ i ] + "_description" );
			}
		}
		else
		{
			voChallenges.Deactivate();
		}
	}

    /// <summary>
    /// Unpauses before destroying the window; with no local seat the press is ignored and not
    /// skipped.
    /// </summary>
    public void CButtonEvent_btnResume(CButtonEvent e)
    {
        if (!CGameController.GetInstance().HasSomeoneLocalSeat())
        {
            return;
        }

        m_unpause( m_profile );
        CWidget.DestroyWidget(m_window);

        e.Skip();
    }

    /// <summary>
    /// Order: the director goes back to the lobby, then the pause lifts, then the window is
    /// destroyed.
    /// </summary>
    private void BackToLobby()
    {
        CGameDirector.GetInstance().BackToLobby();
       
        m_unpause( m_profile );
        
        // widget is destroyed
        CWidget.DestroyWidget( m_window );
    }

    public void CButtonEvent_btnGoToLobby(CButtonEvent e)
    {
        if (!CGameController.GetInstance().HasSomeoneLocalSeat())
        {
            return;
        }

		// Infinity mode asks for confirmation first, and then also resets the match after
		// returning to the lobby.
		if ( CMatchController.GetInstance().PlayMode == EPlayMode.INFINITY_MODE )
		{
			CTypedFuture< bool > onConfirmation = CDialogsService.GetInstance().ShowConfirmationDialog( CInterfaceCursorProvider.GetRelatedCursor( e.GetSender() ).LastActionProfile, "ChangePlaythruConfirmation" );
			onConfirmation.OnCompletion = r =>
			{				
				// Runs on any completion, but acts only for a success whose value is yes.
				if ( r is CAsyncSuccessObject && onConfirmation.Value )
				{
					BackToLobby();
					var ctrl = CMatchController.GetInstance();
					ctrl.ResetMatch();
				}
			};
		}
		else
		{
			BackToLobby();
		}
		
		// Skipped immediately, even while the confirmation is still open.
		e.Skip();
	}

    public void CButtonEvent_btnTakeABreak(CButtonEvent e)
    {
        if (!CGameController.GetInstance().HasSomeoneLocalSeat())
        {
            return;
        }

        // The break callback runs before unpausing, then the window closes.
        m_takeABreak( m_profile );

        m_unpause( m_profile );
        CWidget.DestroyWidget( m_window );
        e.Skip();
    }

    public void CButtonEvent_btnQuit(CButtonEvent e)
    {
        if (!CGameController.GetInstance().HasSomeoneLocalSeat())
        {
            return;
        }

        // Unpauses, then resets the game with false; the window is not destroyed here.
        m_unpause( m_profile );

		CGameController.GetInstance().ResetGame( false );
		
		e.Skip();
	}
	
	public void CButtonEvent_btnManageProfiles( CButtonEvent e )
	{
		if ( !CGameController.GetInstance().HasSomeoneLocalSeat() )
		{
			return;
		}
		
		// Opens the profile list without unpausing or skipping, leaving the pause window in place.
		CPartyController.GetInstance().OpenProfileList( null );
	}

	public void CButtonEvent_btnInviteFriends( CButtonEvent e )
	{
		// Has no local-seat check; the constructor already hides this entry unless connected as
		// server.
		CSteam.OpenInviteOverlay();
	}
}
