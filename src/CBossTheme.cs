/*
 * Boss-fight music: starts a main cue and loads a sub-snapshot, then switches to a berserk cue or
 * a victory cue on boss events. EndTheme removes the sub-snapshot and both callbacks.
 */
using UnityEngine;

public class CBossTheme : CBaseBossTheme 
{
	public string m_mainCue;
	public string m_heroesVictoryCue;
	public string m_berserkCue;
	public string m_subSnapshot;
	
	public override void StartTheme()
	{
		m_bgmDirector.BeginCue( m_mainCue );
		
		// Stays loaded until EndTheme removes it, so it covers the berserk and victory cues too.
		CMixDirector.LoadSubSnapshot( m_subSnapshot );
		
		CGameEventEngine.StaticRegisterCallback( EGameEvent.BOSS_BERSERK, Berzerk );
		CGameEventEngine.StaticRegisterCallback( EGameEvent.BOSS_DEATH, HeroesVictory );
	}
	
	public override void EndTheme()
	{	
		CMixDirector.RemoveSubSnapshot( m_subSnapshot );
		
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.BOSS_BERSERK, Berzerk );
		CGameEventEngine.StaticUnregisterCallback( EGameEvent.BOSS_DEATH, HeroesVictory );
	}
	
	protected void Berzerk( EGameEvent p_id, object p_data )
	{
		m_bgmDirector.BeginCue( m_berserkCue );
	}
	
	protected void HeroesVictory( EGameEvent p_id, object p_data )
	{
		m_bgmDirector.BeginCue( m_heroesVictoryCue );
	}
}
