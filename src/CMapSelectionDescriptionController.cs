/*
 * Listens for selection events. When the sender is one of the five map buttons, it writes that
 * playthrough's mode, name and description text codes into the tagged labels. Generic events are
 * logged with their type and sender name.
 */
using UnityEngine;
using System.Collections.Generic;

public class CMapSelectionDescriptionController : CBaseWidgetComponent<CWidget>
{
	public CWidget m_akBtn;
	public CWidget m_ckBtn;
	public CWidget m_dmtBtn;
	public CWidget m_dmBtn;
	public CWidget m_infiniteBtn;
	
	public CWidget m_eventSender;
	
	protected void Start()
	{
		Widget.AddEventListener(this);
	}
	
	protected void CEvent( CEvent e )
	{
		Debug.Log("CEvent " + e.GetType().ToString() + " " + e.GetSender().name);
	}
	
	protected void CSelectedWidgetEvent( CSelectedWidgetEvent e )
	{
		EPlayThru play;
		// All five buttons must be assigned and distinct, because a null or repeated key makes the
		// dictionary initializer throw. A sender that is not one of the buttons leaves the labels
		// unchanged.
		if ( new Dictionary<CWidget, EPlayThru>()
		{
			{ m_akBtn , EPlayThru.ARCANE_KINGDOM},
			{ m_ckBtn , EPlayThru.CANNIBAL_KINGDOM},
			{ m_dmtBtn , EPlayThru.DMT},
			{ m_dmBtn , EPlayThru.DM_MODE},
			{ m_infiniteBtn , EPlayThru.INFINITE_DUNGEON}
		}.TryGetValue(e.GetSender(), out play) )
		{
			Widget.ExecuteOnTagged<CLabel>( "lblPlayMode", delegate(CLabel w) {
				// For DMT, the three labels get DMT_MODE, DMT and DMT_DESCRIPTION.
				w.TextCode = play + "_MODE";
			});
			Widget.ExecuteOnTagged<CLabel>( "lblPlayBlockName", delegate(CLabel w) {
				w.TextCode = play + "";
			});
			Widget.ExecuteOnTagged<CLabel>( "lblPlayDescription", delegate(CLabel w) {
				w.TextCode = play + "_DESCRIPTION";
			});
		}
	}
}
