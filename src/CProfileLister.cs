/*
 * Fills the CTextList on this GameObject with every inactive profile's name, once at Start.
 * HandleEvent matches events from that list but does nothing with them.
 */
using System.Collections.Generic;
using UnityEngine;

public class CProfileLister : CEventListener
{
	private CTextList m_lister;
	public CLabel m_level;

	void Start()
	{
		UpdateEntries();
	}
	
	public override void HandleEvent(IEvent e)
	{
		if (e.GetSender() == m_lister)
		{
		}
	}
	

	private void UpdateEntries()
	{
		m_lister = GetComponent<CTextList>();
		m_lister.ClearList();
		IList<IProfile> list = CProfileController.GetInstance().AllInactiveProfiles(); 
		foreach (IProfile pro in list)
		{
			m_lister.AddToList("<" + pro.ProfileName());
		}
	}
}
