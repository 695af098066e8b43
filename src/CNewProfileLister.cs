/*
 * Fills its widget with one ticket per inactive profile. Selections or button presses on those
 * tickets become a CSelectedProfileEvent carrying the ticket's profile. Start registers this
 * component as a listener on its own widget and then builds the entries. Calling UpdateEntries
 * again rebuilds them.
 */
using System.Collections.Generic;
using UnityEngine;

public class CNewProfileLister : CBaseWidgetComponent<CWidget> 
{
	void Start()
	{
		Widget.AddEventListener(this);
		UpdateEntries();
	}
	
	public void CWidgetSelectedEvent(CWidgetSelectedEvent wse)
	{	
		CProfileInfoHolder holder = wse.m_selected.GetComponent<CProfileInfoHolder>();
		// Only entries that carry a CProfileInfoHolder produce a profile event; all others are
		// ignored.
		if (holder != null)
		{
			wse.GetSender().SendEvent(new CSelectedProfileEvent(wse.m_selected, holder.Profile));
		}
	}
	
	public void CButtonEvent(CButtonEvent ev)
	{	
		CProfileInfoHolder holder = ev.GetSender().GetComponent<CProfileInfoHolder>();
		if (holder != null)
		{
			ev.GetSender().SendEvent(new CSelectedProfileEvent(ev.GetSender(), holder.Profile));
			// Skip is called only when a profile event was sent.
			ev.Skip();
		}
	}
	
	public void UpdateEntries()
	{
		if (Widget == null)
			return;
            
		// Old children are cleared first, so repeated calls don't duplicate tickets.
		Widget.ClearChilds(true);
		IList<IProfile> list = CProfileController.GetInstance().AllInactiveProfiles();
		foreach (IProfile pro in list)
		{
            GameObject ticket = new GameObject("ProfileTicket_of_" + pro.ProfileName());
            ticket.transform.parent = transform;
            
			CProfileTicketInstantiator profile = ticket.AddComponent<CProfileTicketInstantiator>();
			Widget.AddChild(profile);
            profile.SetProfile(pro);
			profile.m_useCursorBkgAndForeg = false;
			profile.m_propagateScaleToChildren = true;
		}
	}
}
