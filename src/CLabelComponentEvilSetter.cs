/*
 * Each frame, shows the gold of the DM seat's profile in the label, rewriting it only when the
 * value changes.
 */
using UnityEngine;

public class CLabelComponentEvilSetter : CBaseWidgetComponent<CLabel>
{
	int m_lastSetted = -100;
	
	private void Update()
	{
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		if ( profile != null && m_lastSetted != profile.Gold )
		{
			m_lastSetted = profile.Gold;
			Widget.TextCode = "<" + m_lastSetted;
		}
	}
}
