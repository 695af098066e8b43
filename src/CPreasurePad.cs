/*
 * Pressure pad: while anything is inside its collider check, it activates every
 * IPadActivatedSystem component on m_system, and deactivates them once the area empties. Each
 * frame it also moves m_button to the pressed or unpressed position.
 */
using UnityEngine;

public class CPreasurePad :CCriticalComponent
{
	public GameObject m_system;
	public GameObject m_button;
	public Transform m_pressedPosition;
	public Transform m_unpressedPosition;
	private CInsideColliderCheck m_insideColliderCheck;
	private bool m_pressed=false;
	// Use this for initialization
	void Start () 
	{
		m_insideColliderCheck=this.GetRequiredComponent<CInsideColliderCheck>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Edge-triggered, so Activate and Deactivate run once per transition rather than every
		// frame.
		if (!m_pressed)
		{
			if (m_insideColliderCheck.HasSomeoneInside())
			{
				m_pressed=true;
				Activate();
			}
		}
		else
		{
			if (!m_insideColliderCheck.HasSomeoneInside())
			{
				m_pressed=false;
				Deactivate();
			}
		}
		// Runs every frame, which snaps the button back even if something else moves it.
		Feedback();
	}
	private void Activate()
	{
		MonoBehaviour[] scripts=m_system.GetComponents<MonoBehaviour>();
		foreach (MonoBehaviour script in scripts)
		{
			if (script is IPadActivatedSystem)
			{
				((IPadActivatedSystem)script).Activate();
			}
		}
	}
	private void Deactivate()
	{
		MonoBehaviour[] scripts=m_system.GetComponents<MonoBehaviour>();
		foreach (MonoBehaviour script in scripts)
		{
			if (script is IPadActivatedSystem)
			{
				((IPadActivatedSystem)script).Deactivate();
			}
		}
	}
	private void Feedback()
	{
		if (m_pressed)
		{
			m_button.transform.position=m_pressedPosition.position;
		}
		else
		{
			m_button.transform.position=m_unpressedPosition.position;
		}
	}
}
