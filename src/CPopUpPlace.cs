/*
 * Keeps one static popup place, the CWidget on the GameObject that last ran Start, plus the widget
 * of the current popup. AddUniqueProfilePopUp removes that popup, clones the prefab and passes the
 * profile to the clone's cursor map. It attaches the clone's widget and returns true, or returns
 * false when there is no place or the clone has no widget.
 */
using UnityEngine;

public class CPopUpPlace : MonoBehaviour {
	
	private static CWidget POPUP_PLACE;
	private static CWidget m_currentPopupWidget;
	
	public static bool CanPopup 		{ get { return POPUP_PLACE != null; } }
	public static bool HasOtherPopup	{ get { return m_currentPopupWidget != null;} }
	
	public static bool AddUniqueProfilePopUp(GameObject popObj, IProfile profile)
	{
		if (popObj == null)
			return false;

		RemovePopup();
		GameObject go = (GameObject) Instantiate(popObj);
		
		CUniqueProfileCursorMap cursorMap = go.GetComponentInChildren<CUniqueProfileCursorMap>();
		cursorMap.SetProfile(profile);
		
		if (POPUP_PLACE != null)
		{
			m_currentPopupWidget = go.GetComponentInChildren<CWidget>();
		
			if (m_currentPopupWidget != null)
			{
				POPUP_PLACE.AddChild(m_currentPopupWidget);
				return true;
			}
		}
		return false;
	}
	
	public static void RemovePopup()
	{
		if (m_currentPopupWidget != null && POPUP_PLACE != null)
		{
			POPUP_PLACE.RemoveChild(m_currentPopupWidget);
			GameObject go = m_currentPopupWidget.gameObject;
			Destroy(go);
		}
	}
	
	
	void Start()
	{
		RemovePopup();
		POPUP_PLACE = GetComponent<CWidget>();
	}
}
