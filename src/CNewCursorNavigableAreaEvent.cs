/*
 * Event raised by a widget that carries a cursor, exposed through a read-only Cursor property.
 */
using UnityEngine;

public class CNewCursorNavigableAreaEvent : CEvent
{
	public IInterfaceCursor Cursor
	{
		get;
		private set;
	}
	public CNewCursorNavigableAreaEvent(CWidget sender, IInterfaceCursor cursor)
	:base(sender)
	{
		Cursor = cursor;
	}
}
