/*
 * Holds a chained actor in place by locking WALK until it is released once. Release is triggered
 * by a hit, by a possession event, or by any living actor inside m_reconArea. Release turns the
 * actor toward the cause and fires FLOOR_CHAIN_RELEASE; after m_enrageTime it frees walking and
 * fires END_ENRAGE.
 */
using System.Linq;
using UnityEngine;

public class CFloorChain : CActorComponent
{
	public GameObject m_reconArea;
	public float m_enrageTime = .8f;

	private IRulesSemaphore m_semaphore;
	private bool m_done;

	private void Start()
	{
		m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK });
		m_semaphore.Lock();
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, (id, data) =>
		{
			CBaseCmd cmd = data as CBaseCmd;
			Vector3 origin = transform.position;
			if (cmd != null)
			{
				origin = cmd.Origin;
			}
			Release(origin);
		});
		Actor.RegisterCallback(EEvents.DM_POSSESSED_IN, (id, data) =>
		{
			Release(transform.position);
		});
	}

	private void Update()
	{
		if (m_reconArea != null)
		{
			var gos = m_reconArea.GetComponent<CInsideColliderCheck>().GetWhowsInside().ToArray();
			var cols = CGameplayUtilities.GetAliveActors(gos);
			if (cols.Length > 0)
			{
				Release(cols[0].transform.position);
			}
		}
	}

	private void Release(Vector3 origin)
	{
		// m_done turns every later trigger into a no-op, including the area check that Update runs
		// each frame.
		if (m_done)
		{
			return;
		}

		Vector3 direction = origin - transform.position;
		// Zeroing y keeps the turn on the ground plane even when the source is above or below.
		direction.y = 0;

		Actor.ForceInstanteTurnTo(direction.normalized);

		Actor.TriggerEvent(EEvents.FLOOR_CHAIN_RELEASE);

		CallAsync(m_enrageTime, () =>
		{
			if (!m_semaphore.IsFree())
			{
				m_semaphore.Unlock();
			}
			Actor.TriggerEvent(EEvents.END_ENRAGE);
		});

		m_done = true;
	}
}
