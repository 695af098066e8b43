/*
 * Keeps the number of star icons in the organizer equal to the last challenge count set. It adds
 * new stars when the count rises and destroys the first child once for each step the count falls.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
[RequireComponent(typeof(CHorizontalOrganizer))]
public class CHOComponentChallengesSetter : CBaseWidgetComponent<CHorizontalOrganizer>
{
	private int m_challenges = 0;
	
	public CWidget newStar()
	{
		GameObject tmp = new GameObject("ChallengeStar");
		
		CIcon icn = (CIcon)tmp.AddComponent(typeof(CIcon));
		icn.IconCode = "CHALLENGESTAR";
		icn.ScaleModifier.m_scaleModifier = 0.2f;
		return tmp.GetComponent<CWidget>();
	}
	
	public void SetChallengeCount(int c)
	{
		UpdateStarsNumbers(c);
	}
	
	protected void UpdateStarsNumbers(int c)
	{
		if ( c != m_challenges )
		{
			// Going from 3 to 1 gives a diff of -2, so child 0 is destroyed twice.
			int diff = c - m_challenges;
			m_challenges = c;
			
			while ( diff > 0 )
			{
				diff--;
				Widget.AddChild(newStar(), true);
			}
			
			while ( diff < 0 )
			{
				diff++;
				Widget.DestroyChild(0);
			}
		}
	}
}
