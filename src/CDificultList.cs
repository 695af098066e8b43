/*
 * A text list whose startup runs only the base CTextList startup.
 */
using UnityEngine;

public class CDificultList : CTextList
{
	public CDificultList() : base() {}
	
	protected override void StartMe()
	{
		base.StartMe();
	}
}
