/*
 * Each frame, fills one star for every four floors reached in the last infinite run and shows the
 * floor needed for the next star. Floor 9 gives 2 stars and a next target of floor 12.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
public class CInfinityScoreboardStarsRepresentation : CBaseWidgetComponent<CHorizontalOrganizer>
{
	public CLabel m_label;
	
	void Update()
	{
		int floor = CInfiniteDungeon.LastPlayTroughMaxFloor;
		int stars = floor / 4;

		Widget.ForeachChild( true, false, true, delegate(CWidget w, int pos)
		{
			w.m_backgroud.m_base = (Texture2D)Resources.Load( pos < stars ? "DifficultyStar" : "DifficultyStarSlot" );
		});
		
		//next star
		if ( m_label != null )
		{
			// Three stars counts as full, so the next-star text stops there.
			if ( stars < 3 )
			{
				m_label.TextCode = "INFINITY_NEXT_STAR&<" + (stars + 1) * 4;
			}
			else
			{
				m_label.TextCode = "INFINITY_FULL_STARS";
			}
		}
	}
}
