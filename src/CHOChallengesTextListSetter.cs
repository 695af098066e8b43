/*
 * Builds a fixed row of star icons at awake, then each frame colors them to show the challenge
 * list's current selection as a count. Stars below the count get the in color and the rest get the
 * out color. With m_zeroCount set, the star at the count is lit as well. Recoloring happens only
 * when the count changes.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
[RequireComponent(typeof(CHorizontalOrganizer))]
public class CHOChallengesTextListSetter : CBaseWidgetComponent<CHorizontalOrganizer>
{
	public CTextList m_challengesList;
	public bool m_zeroCount = false;
	public string m_iconCode = "CHALLENGESTAR";
	public int m_numberOfIcons = 3;
	public float m_scaleModifier = 0.14f;
	public Color m_inColor = Color.white;
	public Color m_outColor = Color.black;
	
	/// <summary>
	/// Starts at -1 so the first count received, including 0, differs from it and gets applied.
	/// </summary>
	private int m_currentCount = -1;
	
	protected void Awake()
	{
		// m_numberOfIcons is read only here, so changing it later does not add or remove stars.
		for(int i = 0 ; i < m_numberOfIcons ; i++)
		{
			Widget.AddChild(CreateNewStar(), true);
		}
	}
	
	private CWidget CreateNewStar()
	{
		GameObject tmp = new GameObject(m_iconCode);
		
		CIcon icn = (CIcon)tmp.AddComponent(typeof(CIcon));
		icn.IconCode = m_iconCode;
		icn.ScaleModifier.m_scaleModifier = m_scaleModifier;
		return tmp.GetComponent<CWidget>();
	}
	
	private void Update()
	{
		if ( m_challengesList != null )
		{
			SetChallengeCount(m_challengesList.CurrentSelection);
		}
	}
	
	public void SetChallengeCount(int c)
	{
		UpdateStarsNumbers(c);
	}
	
	protected void UpdateStarsNumbers(int c)
	{
		if ( c != m_currentCount)
		{
			m_currentCount = c;
			if ( m_zeroCount )
			{
				//+1 since we are starting with zero challenges
				for ( int i = 0; i < Widget.ChildsCount; i++)
				{
					// With 3 stars and c = 1, stars 0 and 1 are lit.
					Widget.GetChild(i).m_desiredColor = c >= i ? m_inColor : m_outColor;
				}
			}
			else
			{
				for ( int i = 0; i < Widget.ChildsCount; i++)
				{
					// With 3 stars and c = 1, only star 0 is lit.
					Widget.GetChild(i).m_desiredColor = c > i ? m_inColor : m_outColor;
				}
			}
		}
	}
}
