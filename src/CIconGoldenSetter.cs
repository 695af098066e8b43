/*
 * Shows a locked, normal or golden icon for one playthrough. At awake it picks the adventure-mode
 * difficulty with the highest level. Each frame, if the playthrough is playable, the icon turns
 * golden when any active profile has completed it at that difficulty. For the infinite dungeon,
 * the test is instead whether a profile reached floor 11 or higher.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CIconGoldenSetter : CBaseWidgetComponent<CWidget>
{
	public EPlayThru m_playthru;
	private CPlayThru m_playthruObj;
	
	private IDifficultData m_difficulty;
	
	public Texture2D m_locked;
	public Texture2D m_icon;
	public Texture2D m_goldenIcon;
	
	void Awake () 
	{
		IList<IDifficultData> all = CDifficultySettings.GetInstance().GetAllDifficulties( EPlayMode.ADVENTURE_MODE );
		// At least one adventure difficulty must exist, since all[0] is the starting maximum.
		IDifficultData max = all[0];
		foreach ( IDifficultData d in all )
		{
			if ( d.Level > max.Level ) {
				max = d;
			}
		}
		m_difficulty = max;
		
		m_playthruObj = new CPlayThru(m_playthru);
	}
	
	public bool IsLocked
	{
		get
		{
			return ! CPlayThru.GetAllPlayablePlaythrus().Contains(m_playthruObj);
		}
	}
	
	void Update ()
	{
		if ( ! IsLocked )
		{
			UnlockedUpdate();
		}
		else if ( Widget.m_backgroud.m_base != m_locked )
		{
			Widget.m_backgroud.m_base = m_locked;
		}
	}
	
	private void UnlockedUpdate()
	{
		IList<IProfile> all = CProfileController.GetInstance().GetAllActiveProfiles();
		bool completed = false;
		
		foreach ( IProfile p in all )
		{
			if ( m_playthru == EPlayThru.INFINITE_DUNGEON )
			{
				if ( p.Statistics.InfinityMaxFloorReached >= 11 )
				{
					completed = true;
				}
			}
			else if ( p.Statistics.IsCompleted(m_playthru, m_difficulty.Level))
			{
				completed = true;
				break;
			}
		}
		
		Widget.m_backgroud.m_base = completed ? m_goldenIcon : m_icon;
		
	}
}
