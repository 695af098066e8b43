/*
 * Smooths another peer's enemy from network samples. UpdateFromNet feeds position and yaw into a
 * CNetInterpolator, which is ticked each frame on peers that don't own the object. On the owner,
 * Awake registers the transform with CMobSynchronizer at once, or for a CIdleEnemy only when
 * ENEMY_SUMMON fires.
 */
using UnityEngine;

public class CMobSmoother : CCriticalComponent 
{
	CNetInterpolator m_smoother;

	public float m_maxDist = 5f;

	#region properties
	#endregion
	#region unity funcs

	void Awake()
	{
        m_smoother = new CNetInterpolator(transform, m_maxDist, false);

		if (CNetwork.IsMine(this))
		{
			CIdleEnemy idleEnemy = GetComponent<CIdleEnemy>();
			if (idleEnemy == null)
			{
				CMobSynchronizer.RegisterSyncedTransform(transform,networkView.viewID);
			}
			else
			{
				//wait to be summoned to register
				GetComponent<CActor>().RegisterCallback(
				    EEvents.ENEMY_SUMMON,
				    (id, data) =>
				    {
						CMobSynchronizer.RegisterSyncedTransform(transform, networkView.viewID);
				    });
			}
		}
	}

	void Start()
	{
	}
	
	void Update () 
	{
		if(!enabled)
		{
			return;
		}
		
		if(!CNetwork.IsMine(networkView))
		{
			m_smoother.Tick();
		}
	}
	#endregion

	#region public functions

	public void UpdateFromNet(Vector3 pos, float angle)
	{
		if(!enabled)
		{
			return;
		}

		// Only the y angle is replaced; the current pitch and roll are kept.
		Vector3 localRot = transform.rotation.eulerAngles;
		localRot.y = angle;

		m_smoother.Feed(pos, Quaternion.Euler(localRot));
	}
	
	#endregion
}
