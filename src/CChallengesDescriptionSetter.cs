/*
 * Each frame, sets the label's text code to the description entry for the challenge list's current
 * selection.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
public class CChallengesDescriptionSetter : CBaseWidgetComponent<CLabel>
{
	public CTextList m_challenges;
	
	void Update()
	{
		if ( m_challenges != null )
		{
			Widget.TextCode = "Challeges_Description_" + m_challenges.CurrentSelection ;
		}
	}
}
