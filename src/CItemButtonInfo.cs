/*
 * Holds the item that a button shows. Setting Item renames the button and fills its tagged item
 * label, description label and icon from the item's id.
 */
using UnityEngine;

[RequireComponent(typeof(CButton))]
public class CItemButtonInfo : CBaseWidgetComponent<CButton>
{
	private IItemDescription m_item;
	
	public IItemDescription Item
	{
		get
		{
			return m_item;
		}
		set
		{
			m_item = value;
			UpdateView();
		}
	}
	
	private void UpdateView()
	{
		// A null item leaves the button's name, labels and icon as they were.
		if ( m_item == null )
		{
			return;
		}
		
		Widget.name = m_item.Id;
		Widget.ExecuteOnTagged<CLabel>( "lblItem", delegate(CLabel lbl) { lbl.TextCode = m_item.Id; });
		Widget.ExecuteOnTagged<CLabel>( "lblItemDescription", delegate(CLabel lbl) { lbl.TextCode = m_item.Id + "_DESCRIPTION"; });
		Widget.ExecuteOnTagged<CIcon>("icnItem", delegate(CIcon icn) { icn.IconCode = m_item.Id; });
	}
}
