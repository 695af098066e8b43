/*
 * Picks the menu music from the game state. StartTheme applies the current state right away and
 * then follows state changes until EndTheme unregisters the handler.
 */
using UnityEngine;

public class CMainMenuTheme : CBaseMusicalTheme 
{
	public string m_mainThemeIntroCue;
	public string m_mainThemeCue;
	public string m_playersLobbyCue;
	public string m_DMLobbyCue;
	
	public override void StartTheme()
	{
		// Called by hand with the present state, because registering alone would only react to
		// later changes. The old state is never read, so passing null is harmless.
		OnStateChanged( null, CGameState.ActualState );
	
		BackEndEvents.OnStateChanged.Register( OnStateChanged );
	}
	
	public override void EndTheme()
	{
		BackEndEvents.OnStateChanged.Unregister( OnStateChanged );
	}
	
	protected void MainThemeIntro()
	{
		m_bgmDirector.BeginCue( m_mainThemeIntroCue );
	}
	
	protected void MainTheme()
	{
		m_bgmDirector.BeginCue( m_mainThemeCue );
	}
	
	protected void OnStateChanged( CBaseGameState oldState, CBaseGameState newState )
	{
		if ( newState is CMainMenuState )
		{
			m_bgmDirector.BeginCue( m_mainThemeCue );
		}
		else if ( newState is CSplashScreenState )
		{
			m_bgmDirector.BeginCue( m_mainThemeIntroCue );
		}
		else if ( newState is CNetworkedLobbyState )
		{
			m_bgmDirector.BeginCue( m_playersLobbyCue );
		}
		else if ( newState is CDMModeLobbyState )
		{
			// Any state not matched above leaves the current cue playing.
			m_bgmDirector.BeginCue( m_DMLobbyCue, m_playersLobbyCue );
		}
	}
}
