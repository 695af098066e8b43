/*
 * Component holding a host widget and a cursor slot; SetNewWidget passes a widget to the cursor
 * provider's CreateCursor, and Start queries the profile controller for the active profiles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CCursorMap : MonoBehaviour {
	protected IInterfaceCursor m_uniqueCursor = null;
	public CWidget m_hostWidget = null;
	
	
	public virtual void Start()
	{
		CProfileController pc = 	CProfileController.GetInstance();
		IList<IProfile> profiles = pc.GetAllActiveProfiles();		
		
	}
	
	public void SetNewWidget(CWidget w)
	{
		CInterfaceCursorProvider.CreateCursor(w);
	}
}
