/*
 * Counts frame time on the object whose CNetwork.IsMine check passes. Once the count exceeds
 * m_timeToInstantiate, it spawns m_prefab at its position through CNetwork. It then disables
 * itself or restarts the count, and can destroy the object.
 */
using UnityEngine;

public class CTimedInstantiate : CCriticalComponent {

	public bool m_onlyOnce = true;
	public bool m_destroyOnInstantiate = true;
	public GameObject m_prefab = null;
	public float m_timeToInstantiate = 0.0f;
	private float m_timer = 0.0f;

	// Update is called once per frame
	void Update () 
	{
		if (!CNetwork.IsMine(this.gameObject))
		{
			return;
		}		

		m_timer += Time.deltaTime;

		if (m_timer > m_timeToInstantiate)
		{
			CNetwork.Instantiate(m_prefab, this.transform.position, Quaternion.identity);
			if (m_onlyOnce)
			{
				this.enabled = false;
			}
			else
			{
				m_timer = 0.0f;
			}

			if(m_destroyOnInstantiate)
			{
				CBaseEventEngine eventEngine = GetComponent<CBaseEventEngine>();
				if(eventEngine)
				{
					// The ON_TIMED_DESTROY event is raised before CNetwork.Destroy runs on this
					// object.
					eventEngine.TriggerEvent(EEvents.ON_TIMED_DESTROY);
				}
				CNetwork.Destroy(this.gameObject);
			}
		}
	}
}
