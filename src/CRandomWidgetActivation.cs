using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// At start, shows one randomly chosen widget from the list at once with a zero-length fade; an
/// empty list or a null entry means nothing is shown.
/// </summary>
public class CRandomWidgetActivation : MonoBehaviour {

	public List<CWidget> m_widgets;

	static System.Random RND = new System.Random();

	void Start () {
		if (m_widgets != null && m_widgets.Count > 0)
		{
			int position = Mathf.Min(RND.Next(m_widgets.Count) , m_widgets.Count);
			if (m_widgets[position] != null)
			{
				m_widgets[position].FadeIn(0.0f);
			}
		}
	}
}
