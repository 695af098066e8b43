/*
 * Clones the player frame prefab once per entry in m_relativeAreas and keeps each clone that has a
 * CRelativeFrame. Each kept frame gets its area, is parented under this object and is added as a
 * child of the widget.
 */
using System.Collections.Generic;
using UnityEngine;

public class CInstantiateRelatives : CBaseWidgetComponent<CWidget>
{

	public GameObject m_playerFrame;

	public List<Rect> m_relativeAreas;

	private List<CRelativeFrame> m_relatives = new List<CRelativeFrame>();

	protected void Awake()
	{
		for (int i = 0; i < m_relativeAreas.Count; i++)
		{
			GameObject gameObject = (GameObject) Instantiate(m_playerFrame, transform.position, transform.rotation);
			CRelativeFrame component = gameObject.GetComponent<CRelativeFrame>();
			if (component)
			{
				m_relatives.Add(component);
				m_relatives[i].relativeArea = m_relativeAreas[i];
				m_relatives[i].transform.parent = transform;
				if (m_relatives[i] != null)
				{
					Widget.AddChild(m_relatives[i], true);
				}
				// Frames are stacked 200 units apart by index, so the third area (i = 2) sits at
				// local y = 400.
				m_relatives[i].transform.localPosition = new Vector3(0f, i * 200, 0f);
			}
		}
	}
}
