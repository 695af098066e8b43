/*
 * Plays a level block's music, starting on the first-part cue and switching cues and mix
 * sub-snapshots as game events arrive. StartTheme resets the second-part flag and registers the
 * ride and danger handlers, and EndTheme removes them, so the two are meant to be called in pairs.
 * Entering a ride wave or danger loads a sub-snapshot. Leaving it removes that sub-snapshot and
 * falls back to PlayMainCues, which picks the cue from the second-part flag and from whatever cue
 * the director is playing.
 */
using UnityEngine;

public class CBlockTheme : CBaseBlockTheme 
{
	public string m_firstPart;
	public string m_secondPartBar;
	public string m_secondPartFade;
	public string m_rideEnter;
	public string m_rideFirstWave;
	public string m_rideFinalWave;
	public string m_rideSubSnapshot;
	public string m_danger;
	public string m_dangerSubSnapshot;
	
	/// <summary>
	/// Set only by ChangeToSecondPart and cleared on each StartTheme, so a restarted theme always
	/// begins in the first part.
	/// </summary>
	protected bool m_secondPart;
		
	public override void StartTheme()
	{
		m_secondPart = false;
		
		m_bgmDirector.BeginCue( m_firstPart );
		
		CGameEventEngine.StaticRegisterCallback( EGameEvent.RIDE_FIRST_WAVE, RideFirstWave );
		CGameEventEngine.StaticRegisterCallback( EGameEvent.RIDE_FINAL_WAVE, RideFinalWave );
		CGameEventEngine.StaticRegisterCallback( EGameEvent.RIDE_END, RideEnd );
		
		CGameEventEngine.GetInstance().RegisterCallback( EGameEvent.START_HOLY_SHIT, DangerStart );
		CGameEventEngine.GetInstance().RegisterCallback( EGameEvent.END_HOLY_SHIT, DangerEnd );
	}
	
	public override void EndTheme()
	{		
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.RIDE_FIRST_WAVE, RideFirstWave );
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.RIDE_FINAL_WAVE, RideFinalWave );
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.RIDE_END, RideEnd );
		
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.START_HOLY_SHIT, DangerStart );
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.END_HOLY_SHIT, DangerEnd );		
	}
	
	protected void RideStart( EGameEvent p_id, object p_data )
	{
		m_bgmDirector.BeginCue( m_rideEnter );
	}
	
	protected void RideFirstWave( EGameEvent p_id, object p_data )
	{
		CMixDirector.LoadSubSnapshot( m_rideSubSnapshot );
		
		m_bgmDirector.BeginCue( m_rideFirstWave );
	}
	
	protected void RideFinalWave( EGameEvent p_id, object p_data )
	{
		// The warning sound is attached to the environment actor's object, not to this component.
		CFxManager.StaticPlay( "Music/HordeWarning", CGameDirector.GetInstance().GetEnviromentActor().gameObject );
		
		m_bgmDirector.BeginCue( m_rideFinalWave );
	}
	
	protected void RideEnd( EGameEvent p_id, object p_data )
	{
		// The ride sub-snapshot is dropped before the main cue resumes, so the mix returns to
		// normal alongside the music.
		CMixDirector.RemoveSubSnapshot( m_rideSubSnapshot );	
				
		PlayMainCues();
	}
	
	protected void DangerStart( EGameEvent p_id, object p_data )
	{
		CMixDirector.LoadSubSnapshot( m_dangerSubSnapshot );
		m_bgmDirector.BeginCue( m_danger );

		CFxManager.StaticPlay( "Music/HordeWarning", CGameDirector.GetInstance().GetEnviromentActor().gameObject );
	}
	
	protected void DangerEnd( EGameEvent p_id, object p_data )
	{
		CMixDirector.RemoveSubSnapshot( m_dangerSubSnapshot );
		
		PlayMainCues();
	}

	/// <summary>
	/// Chooses the cue to resume after a ride, danger or part change. In the first part it always
	/// restarts m_firstPart. In the second part it checks what is playing now.
	/// </summary>
	protected void PlayMainCues()
	{
		if ( m_secondPart == false )
		{	
			m_bgmDirector.BeginCue( m_firstPart );
		}
		else
		{
			// Example: when ChangeToSecondPart runs while m_firstPart plays, the bar transition is
			// used. When DangerEnd runs in the second part, the current cue is m_danger, so the
			// fade version is used.
			if ( m_bgmDirector.GetCurrentCue() == m_firstPart )
			{
				m_bgmDirector.BeginCue( m_secondPartBar );
			}
			else
			{
				m_bgmDirector.BeginCue( m_secondPartFade );
			}	
		}
	}
	
	/// <summary>
	/// Setting the flag first lets PlayMainCues pick a second-part cue right away.
	/// </summary>
	protected void ChangeToSecondPart()
	{
		m_secondPart = true;
		
		PlayMainCues();
	}
}
