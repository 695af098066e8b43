/*
 * Moves the object along a CPath by a fixed 0.01 of the path per unpaused frame, so a run takes
 * about 100 frames whatever the frame rate or path length. When the fraction reaches 1 the object
 * is destroyed through CNetwork; Update needs m_path set.
 */
using UnityEngine;

public class CPathFollower : MonoBehaviour 
{
	#region private variables
	private float m_percent;
	private float m_percentPerSec;
	#endregion
	#region public variables
	public CPath m_path;
	#endregion
	#region unity API functions
	void Start()
	{
		m_percent = 0;
		if(m_path)
		{
			transform.position = m_path.GetPositionByPercent(0);
		}
	}

	void Update()
	{
		if( CGameDirector.GetInstance().IsPaused() )
		{
			return;
		}

		// At 60 frames per second a full run lasts about 1.7 s.
		m_percent+=0.01f;
		if(m_percent >= 1)
		{
			End();
		}
		else
		{
			// The offset is computed in world space, so Translate is told to apply it in world space.
			transform.Translate(
				m_path.GetPositionByPercent(m_percent)-transform.position, Space.World
			);
		}
	}
	#endregion
	#region private functions
	private void End()
	{
		CNetwork.Destroy(gameObject);
	}

	public void SetPath(CPath path)
	{
		m_path = path;
		transform.position = m_path.GetPositionByPercent(0);
	}
	#endregion

}
