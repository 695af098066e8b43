using UnityEngine;

/// <summary>
/// Hover change event holding the previously hovered object, the newly hovered one and the screen
/// rectangle of the new hit. Either object may be null.
/// </summary>
public class CRendererListMouseOuver : CEvent {
	private GameObject m_old, m_neo;
	private Rect m_screenRect;

	public CRendererListMouseOuver( CWidget w, GameObject old, GameObject neo, Rect r ) : base( w ) {
		m_old = old; m_neo = neo;
		m_screenRect = r;
	}

	public Rect GetScreenRect() {
		return m_screenRect;
	}

	public GameObject GetOld() {
		return m_old;
	}

	public GameObject GetNew() {
		return m_neo;
	}
}
