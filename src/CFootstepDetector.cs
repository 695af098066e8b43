/*
 * Sends a FOOTSTEP event to the nearest parent actor whenever the object goes from airborne to
 * grounded, judged by its height above the floor.
 */
using UnityEngine;

public class CFootstepDetector : MonoBehaviour 
{
	public float m_threshold = 0.2f;

	CActor m_actor;
	bool m_isFlying;

	// Use this for initialization
	void Start () 
	{
       m_actor = CUnityUtils.GetComponentInParents<CActor>(gameObject);
		if(m_actor == null)
		{
			Debug.LogWarning("CFootstepDetector nÃ£o possui actor :-(");
			enabled = false;
		}

		m_isFlying = isFlying();
	}
	
	// Update is called once per frame
	void Update () 
	{
		bool lNowFlying = isFlying();
		if(lNowFlying == m_isFlying)
			return;

		if(!lNowFlying)
		{
			m_actor.TriggerEvent(EEvents.FOOTSTEP);
		}

		m_isFlying = lNowFlying;
	}

	bool isFlying()
	{
		Vector3 lFloor = CUnityUtils.ProjectOnFloor(transform.position);
		if(lFloor.y > transform.position.y)
			return false;

		// With the default threshold of 0.2, a height of 0.5 counts as flying and 0.1 as grounded;
		// a floor above the object also counts as grounded.
		if(transform.position.y - lFloor.y < m_threshold )
			return false;

		return true;
	}
}
