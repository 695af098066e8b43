using UnityEngine;

public class CAddChildOnPress : CEventListener {
	public CButton m_button;
	public GameObject m_obj;
	public bool m_addListenerOnStart = false;

	void Start()
	{
		if (m_addListenerOnStart)
			m_button.AddEventListener(this);
	}

	/// <summary>
	/// Reacts only to events from m_button. It instantiates m_obj, puts a new label on the copy,
	/// then adds that label to this object as a child widget.
	/// </summary>
	public override void HandleEvent(IEvent e)
	{
		if (e.GetSender() == m_button)
		{
			CWidget widget = GetComponent<CWidget>();
			
			if (widget)
			{
				GameObject copy = (GameObject) GameObject.Instantiate(m_obj);
				CLabel label = copy.AddComponent<CLabel>();
				widget.AddChild(label);
			}
		}
	}


}
