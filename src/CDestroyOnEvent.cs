/*
 * On the configured event, hides every listed object by disabling all renderers in it and its
 * children; the objects themselves are never destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDestroyOnEvent : CCriticalComponent 
{
	public List<GameObject>	m_objs;
	public EEvents			m_event = EEvents.XXX_ON_DEATH_HIT_NONE_TRIGGER;

	void Start () 
	{
		EventEngine.RegisterCallback(m_event, Destroy);
	}

	public void Destroy(EEvents id, object data)
	{
		for(int i = m_objs.Count - 1; i >= 0; --i)
		{
			var gameObj = m_objs[i];
			var renderers = gameObj.GetComponentsInChildren<Renderer>();

			foreach (var rend in renderers)
			{
				rend.enabled = false;
			}
		}
	}
}
