/*
 * Widget component whose handlers set the sender's desired alpha to 0.2 on mouse-in and back to 1
 * on mouse-out.
 */
using UnityEngine;

public class CTesteIdiota : CBaseWidgetComponent<CWidget>
{
	protected void CMouseInEvent(CMouseInEvent ev)
	{
		ev.GetSender().m_desiredColor.a = 0.2f;
	}
	
	protected void CMouseOutEvent(CMouseOutEvent ev)
	{
		ev.GetSender().m_desiredColor.a = 1.0f;
	}
	
}
