/*
 * Relays actor events. Each configured entry fires its trigger event a set delay after its
 * listened event arrives. Timed events added at runtime fire from Update, once or repeatedly.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CEventDispatcher : CCriticalComponent 
{
	[System.Serializable] 
	public class SEventWraper
	{
		public EEvents m_eventToListen;
		public EEvents m_eventToTrigger;
		public float m_delay;
	}

	public SEventWraper[] m_eventResponses;

	List<CEventWraper> m_events;
	CActor m_actor;
	
	// Use this for initialization
	void Awake () 
	{
		m_events = new List<CEventWraper>();

		m_actor = GetComponent<CActor>();

		List<EEvents> m_registeredEvents = new List<EEvents>();

		foreach(SEventWraper ew in m_eventResponses)
		{
			// Each listened event is registered once; EventResponse already loops over all
			// entries, so a second registration would run every matching response twice.
			if(m_registeredEvents.Contains(ew.m_eventToListen))
				continue;

			m_actor.RegisterCallback(ew.m_eventToListen, EventResponse);
			m_registeredEvents.Add(ew.m_eventToListen);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Backward iteration lets RemoveAt drop one-shot events without skipping the next entry.
		for(int i = m_events.Count - 1; i >= 0; i--) 
		{
			CEventWraper evt = m_events[i];

			evt.Refresh();
			if(evt.ShouldActivate())
			{
				evt.Activate(m_actor);

				if(!evt.m_repeat)
				{
					m_events.RemoveAt(i);
				}
			}
		}
	}

	public void AddEvent(EEvents id, float time, bool repeat)
	{
		m_events.Add(new CEventWraper(id, time, repeat));
	}

	void EventResponse(EEvents id, object data)
	{
		foreach(SEventWraper ew in m_eventResponses)
		{
			if(ew.m_eventToListen == id)
			{
				// Each matching entry gets its own coroutine, so one event can trigger several
				// delayed events; the coroutines stop if this object is deactivated or destroyed.
				StartCoroutine(DelayedEvent(ew.m_eventToTrigger, ew.m_delay));
			}
		}
	}

	IEnumerator DelayedEvent(EEvents id, float time)
	{
		yield return new WaitForSeconds(time);

		m_actor.TriggerEvent(id);
	}
}
