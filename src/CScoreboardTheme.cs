/*
 * Loads the scoreboard snapshot and, during a match, plays the players' or DM's cue depending on
 * who won the last block.
 */
using UnityEngine;

public class CScoreboardTheme : CBaseMusicalTheme 
{
	public string m_scoreboardPlayerCue;
	public string m_scoreboardDMCue;
		
	public override void StartTheme()
	{
		CMatchController matchController = CMatchController.GetInstance();
		
		CMixDirector.LoadMainSnapshot( "Scoreboard" );
		
		// Outside a match only the snapshot changes and no cue starts.
		if ( matchController.IsInMatch() )
		{
			if ( matchController.GetLastBlockResult().PlayersWon )
			{
				m_bgmDirector.BeginCue( m_scoreboardPlayerCue );
			}
			else
			{
				m_bgmDirector.BeginCue( m_scoreboardDMCue );
			}
		}
	}
}
