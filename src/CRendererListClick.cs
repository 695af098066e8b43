using UnityEngine;

/// <summary>
/// Event reporting which world object was clicked in a render list.
/// </summary>
public class CRendererListClick : CEvent {
	private GameObject m_go;

	public CRendererListClick( CWidget w, GameObject go ) : base( w ) {
		m_go = go;
	}

	public GameObject GetRenderer() {
		return m_go;
	}
}
