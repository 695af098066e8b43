/*
 * Each frame, looks up the difficulty at the list's selected index for the current play mode and
 * shows that difficulty's description tag.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
public class CDifficultyDescriptionSetter : CBaseWidgetComponent<CLabel>
{
	public CTextList m_difficulties;
	
	void Update()
	{
		if ( m_difficulties != null )
		{
			IDifficultData difficultObj = CDifficultySettings.GetInstance().GetDifficultyData(CMatchController.GetInstance().PlayMode, m_difficulties.CurrentSelection);
			string descriptionTag = difficultObj.GetDescriptionTag();
			Widget.TextCode = descriptionTag;
		}
	}
}
