/*
 * When the door on this object opens, calls ToggleObjects on all clients. That flips the active
 * state of each listed object and of each object found by name.
 */
using UnityEngine;

public class CToggleOnDoorOpen : CCriticalComponent 
{	
	public string[] m_objectsToToggleString;
	public GameObject[] m_objectsToToggle;

	void Awake () 
	{
		CDoor door = GetComponent<CDoor>();
		door.RegisterDoorToggleDelegate(new OnDoorToogle(Open));
	}

	private void Open(bool p_opened)
	{
		// Apenas se abriu
		if (!p_opened)
			return;

		CallAll("ToggleObjects");
	}

	[CriticalRPC]
	protected void ToggleObjects()
	{
		if (m_objectsToToggle == null)
			return;

		foreach (GameObject o in m_objectsToToggle)
		{
			if (o != null)
				o.SetActiveRecursively(!o.active);
		}	

		// GameObject.Find returns only active objects, so entries found by name can be switched
		// off but not back on.
		foreach (string s in m_objectsToToggleString)
		{
			GameObject go = GameObject.Find(s);
			if (go != null)
				go.SetActiveRecursively(!go.active);
		}
	}
}
