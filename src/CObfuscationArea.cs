/*
 * Tracks which actors are inside a trigger volume. Each locally owned actor gets a status command
 * from the environment actor: true when it enters, false when it leaves. On disable, every
 * remaining owned actor gets false before the list is emptied.
 */
using System.Collections.Generic;
using UnityEngine;

public class CObfuscationArea : CCriticalComponent
{
	/// <summary>
	/// Holds every actor seen inside, whether owned or not; ownership is checked only when sending.
	/// </summary>
	List<CActor> m_actorsInside = new List<CActor>();

	public void OnTriggerEnter(Collider other)
	{
		CActor myActor = other.GetComponent<CActor>();
		if ( myActor == null ) 
		{
			return;
		}

		// Stay calls this every physics step, so this check is what stops the true command from
		// being resent each step.
		if ( m_actorsInside.Contains(myActor) )
		{
			return;
		}

		m_actorsInside.Add(myActor);

		if (!CNetwork.IsMine(myActor))
		{
			return;
		}

		myActor.ExternalExecute(new CObfuscatedStatusCmd(CGameDirector.GetInstance().GetEnviromentActor(), true));
	}

	public void OnTriggerStay(Collider other)
	{
		OnTriggerEnter( other );
	}
	
	public void OnTriggerExit(Collider other)
	{
		CActor myActor = other.GetComponent<CActor>();
		if ( myActor == null ) 
		{
			return;
		}

		if ( !m_actorsInside.Contains(myActor) )
		{
			return;
		}

		// Remote actors are also removed here, which keeps the list matching the actors inside the
		// volume.
		m_actorsInside.Remove(myActor);

		if (!CNetwork.IsMine(myActor))
		{
			return;
		}

		myActor.ExternalExecute(new CObfuscatedStatusCmd(CGameDirector.GetInstance().GetEnviromentActor(), false));
	}

	public void OnDisable()
	{
		CActor enviroment = CGameDirector.GetInstance().GetEnviromentActor();
		if (enviroment == null)
		{
			return;
		}

		// The list is cleared here, so actors still inside are picked up again by stay if the area
		// is enabled again.
		foreach(CActor a in m_actorsInside)
		{
			if (a == null)
			{
				continue;
			}

			if (!CNetwork.IsMine(a))
			{
				continue;
			}
			a.ExternalExecute(new CObfuscatedStatusCmd(enviroment, false));
		}
		m_actorsInside.Clear();
	}
}
