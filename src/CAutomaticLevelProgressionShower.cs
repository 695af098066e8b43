/*
 * Shows the widget only when "the playthrough is the infinite dungeon" matches m_isInfinite.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */

public class CAutomaticLevelProgressionShower : CBaseWidgetComponent<CWidget>
{
	public bool m_isInfinite;
	
	public void Update()
	{
		Widget.SetActivity(m_isInfinite ^ !(CMatchController.GetInstance().PlayThru == EPlayThru.INFINITE_DUNGEON));
	}
}
