/*
 * Boss music for DM mode: starts a cue and loads a sub-snapshot, switches to the victory cue on
 * boss death, and EndTheme removes the sub-snapshot and the callback.
 */
using UnityEngine;

public class CDMModeBoss : CBaseBossTheme 
{
	public string m_startCue;
	public string m_subSnapshot;
	public string m_heroesVictoryCue;
	
	public override void StartTheme()
	{
		m_bgmDirector.BeginCue( m_startCue );
		
		CMixDirector.LoadSubSnapshot( m_subSnapshot );
		
		CGameEventEngine.StaticRegisterCallback( EGameEvent.BOSS_DEATH, HeroesVictory );
	}
	
	public override void EndTheme()
	{	
		CMixDirector.RemoveSubSnapshot( m_subSnapshot );
		
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.BOSS_DEATH, HeroesVictory );
	}
	
	protected void HeroesVictory( EGameEvent p_id, object p_data )
	{
		m_bgmDirector.BeginCue( m_heroesVictoryCue );
	}
}
