/*
 * Event carrying the mouse position of a click sent by a widget.
 */
using UnityEngine;

public class CMouseClickEventXunxo : CEvent {
	private Vector2 m_mousePos;
	
	public CMouseClickEventXunxo( CWidget sender, Vector2 mousePos ) : base( sender ) {
		this.m_mousePos = mousePos;
	}

	public Vector2 GetMousePos() {
		return this.m_mousePos;
	}
}
