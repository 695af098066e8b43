/*
 * Attaches an IProfile to a widget so event handlers can read it back.
 */
using UnityEngine;

public class CProfileInfoHolder : CBaseWidgetComponent<CWidget>
{

    public IProfile Profile { get; private set; }

	public void SetProfile(IProfile profile)
	{
		Profile = profile;
	}
	
}
