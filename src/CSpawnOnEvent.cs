/*
 * Parses an event name at start and registers a callback that network-instantiates the prefab at
 * the marker position whenever that event fires.
 */
using System;
using UnityEngine;

public class CSpawnOnEvent : CCriticalComponent {
	public EEvents m_event = EEvents.XXX_ON_DEATH_HIT_NONE_TRIGGER;
	public GameObject m_object;
	public Transform m_position;
	public string m_eventKeyword;
	public string m_usedEvent;
	public EEvents m_parsedEvent;
	public bool m_useLocalRotation;
	// Use this for initialization
	void Start () {
		// Parsing ignores case, and a name that matches no member makes Enum.Parse throw.
		m_parsedEvent = (EEvents)Enum.Parse(typeof(EEvents), m_usedEvent, true);
		if (Enum.IsDefined(typeof(EEvents), m_parsedEvent)) {
			EventEngine.RegisterCallback (m_parsedEvent, delegate(EEvents id, object data) {
				// The marker's rotation is used only when m_useLocalRotation is set; otherwise the
				// spawn has identity rotation.
				if(m_useLocalRotation){
					CNetwork.Instantiate (m_object, m_position.position, m_position.rotation);
				}else{
					CNetwork.Instantiate (m_object, m_position.position, Quaternion.identity);
				}
			});
		}
	}
}
