/*
 * Block music for DM mode. It starts on the first-part cue and moves to the second part once
 * critical-path progress reaches half. A danger ("holy shit") phase sits on top, with its own cue
 * and sub-snapshot. Two flags track the part and the danger phase. They decide which cue follows
 * each event and whether the progress callback is still registered.
 */
using UnityEngine;

public class CDMModeTheme : CBaseBlockTheme 
{
	public string m_firstPart;
	public string m_secondPartBar;
	public string m_secondPartFade;
	public string m_danger;
	public string m_dangerSubSnapshot;
	
	/// <summary>
	/// Once true, it stays true until the next StartTheme, because the progress callback
	/// unregisters itself.
	/// </summary>
	protected bool m_onSecondHalf;
	protected bool m_onHolyShit;
	
	public override void StartTheme()
	{
		m_onSecondHalf = false;
		m_onHolyShit = false;
		
		m_bgmDirector.BeginCue( m_firstPart );
		
		CGameEventEngine.StaticRegisterCallback( EGameEvent.START_HOLY_SHIT, StartHolyShit );
		CGameEventEngine.StaticRegisterCallback( EGameEvent.END_HOLY_SHIT, EndHolyShit );
		CGameEventEngine.StaticRegisterCallback( EGameEvent.PCG_CRITICAL_PATH_ADVANCED, CheckSecondPart );
	}
	
	public override void SceneChanged()
	{
		base.SceneChanged();
	}
	
	public override void EndTheme()
	{
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.START_HOLY_SHIT, StartHolyShit );
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.END_HOLY_SHIT, EndHolyShit );	
		
		// The progress callback removes itself when the second half begins, so it is only removed
		// here if that never happened.
		if ( m_onSecondHalf == false )
		{
			CGameEventEngine.StaticUnregisterCallback( EGameEvent.PCG_CRITICAL_PATH_ADVANCED, CheckSecondPart );
		}	
		
		base.EndTheme();		
	}
	
	protected void CheckSecondPart( EGameEvent p_id, object[] p_value )
	{
		// The event data must box a float; a boxed int or double would throw when unboxed here.
		float value = (float)p_value[0];
		
		// Example: progress 0.6 switches parts, and 0.4 keeps listening.
		if ( value >= 0.5f )
		{
			m_onSecondHalf = true;	
			CGameEventEngine.StaticUnregisterCallback( EGameEvent.PCG_CRITICAL_PATH_ADVANCED, CheckSecondPart );

			// During danger the switch is only recorded. EndHolyShit then plays the second-part
			// fade instead of the bar.
			if ( m_onHolyShit == false )
			{
				m_bgmDirector.BeginCue( m_secondPartBar );
			}
		}
	}
	
	protected void StartHolyShit( EGameEvent p_id, object p_value )
	{
		CMixDirector.LoadSubSnapshot( m_dangerSubSnapshot );
		m_bgmDirector.BeginCue( m_danger );
		m_onHolyShit = true;
		
		CFxManager.StaticPlay( "Music/HordeWarning", CGameDirector.GetInstance().GetEnviromentActor().gameObject );
	}
	
	protected void EndHolyShit( EGameEvent p_id, object p_value )
	{
		CMixDirector.RemoveSubSnapshot( m_dangerSubSnapshot );
		m_onHolyShit = false;
		
		// After danger, the music goes back to m_firstPart, or to the fade version if the second
		// half began meanwhile.
		if ( m_onSecondHalf == false )
		{
			m_bgmDirector.BeginCue( m_firstPart );
		}
		else 
		{
			m_bgmDirector.BeginCue( m_secondPartFade );
		}
	}
}
