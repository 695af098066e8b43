/*
 * Each frame, shows the last infinite run's maximum floor, plus one when m_inGame is set.
 */
using UnityEngine;

public class CLabelInfiniteFloorCount : CBaseWidgetComponent<CNumericLabel>
{
	public bool m_inGame = true;
	
	void Update()
	{
		int floorCount = CInfiniteDungeon.LastPlayTroughMaxFloor;
		if ( m_inGame ) {
			floorCount++;
		}
		Widget.SetValue( floorCount );
	}
}
