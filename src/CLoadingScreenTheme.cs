/*
 * Plays a loading cue on start and a train-stop feedback event on end.
 */
using UnityEngine;

public class CLoadingScreenTheme : CBaseMusicalTheme 
{
	public string m_loadingCue;
	
	public override void StartTheme()
	{
		m_bgmDirector.BeginCue( m_loadingCue );
	}
	
	public override void EndTheme()
	{
		CFMODManager.PlayEvent( "dungeonland/Generic Feedback/FB_TRAIN_STOP" );
	}
}
