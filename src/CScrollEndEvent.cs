/*
 * A distinct event type that carries only its sender, like the base event.
 */
using UnityEngine;

public class CScrollEndEvent : CEvent 
{
	public CScrollEndEvent(CWidget sender) : base(sender)
	{
	}
}
