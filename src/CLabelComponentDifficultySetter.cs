/*
 * Lets other code set the label's text code to a difficulty string.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
[RequireComponent(typeof(CLabel))]
public class CLabelComponentDifficultySetter : CBaseWidgetComponent<CLabel>
{
	public void SetDifficulty(string difString)
	{
		Widget.TextCode = difString;
	}
}
