/*
 * Music for the dinoride block. It loads a sub-snapshot and optionally a main cue on start, then
 * plays a cue for each ride moment the event engine reports. EndTheme removes the sub-snapshot and
 * the moment callback.
 */
using UnityEngine;

public class CLogSimulatorBlockTheme : CBaseBlockTheme 
{
	public string m_main;
	public string m_firstPartStart;
	public string m_firstPartFinish;
	
	public string m_secondPartStart;
	public string m_secondPartFinish;
	
	public string m_subSnapshot;
	
	public override void StartTheme()
	{
		base.StartTheme();

		CMixDirector.LoadSubSnapshot( m_subSnapshot );
		
		CGameEventEngine.StaticRegisterCallback( EGameEvent.CK_DINORIDE_MOMENT, ProcessMoment );
		
		// A null or empty main cue skips the initial cue, so a block can start silent and wait for
		// the first moment.
		if ( m_main != string.Empty && m_main != null )
		{
			m_bgmDirector.BeginCue( m_main );
		}
	}
	
	public override void EndTheme()
	{
		base.EndTheme();
	
		CMixDirector.RemoveSubSnapshot( m_subSnapshot );
		
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.CK_DINORIDE_MOMENT, ProcessMoment );
	}
	
	private void ProcessMoment( EGameEvent id, object[] data )
	{
		// The data must box an int for this unboxing. Moments outside the four handled cases leave
		// the music unchanged.
		EDinoRideMoments moment = (EDinoRideMoments)(int)data[0];
		
		switch (moment)
		{
			case EDinoRideMoments.FirstPartStart:
				m_bgmDirector.BeginCue( m_firstPartStart );
				break;
			case EDinoRideMoments.FirstPartFinish:
				m_bgmDirector.BeginCue( m_firstPartFinish );
				break;
			case EDinoRideMoments.SecondPartStart:
				m_bgmDirector.BeginCue( m_secondPartStart );
				break;
			case EDinoRideMoments.SecondPartFinish:
				m_bgmDirector.BeginCue( m_secondPartFinish );
				break;
		}
	}
}
