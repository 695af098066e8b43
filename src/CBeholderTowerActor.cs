/*
 * Base actor for towers that own a separate watcher object. On the owning peer, Awake spawns the
 * watcher over the network. Attack-start events are then forwarded to it, and the tower's death
 * destroys it. RPCSetForward turns any given object, using its motor when it has one.
 */
using UnityEngine;

public class CBeholderTowerActor : CActor
{
    public GameObject m_towerWatcherPrefab;
    protected CTowerWatcherActor m_towerWatcher;

	protected override void Awake()
	{
        // Base setup runs first, so RegisterCallback below works on an initialised actor.
        base.Awake();

        if (CNetwork.IsMine(this))
        {
            // Only the owner instantiates, so one networked watcher exists per tower; on other
            // peers m_towerWatcher stays null.
            GameObject watcher = (GameObject)CNetwork.Instantiate(m_towerWatcherPrefab, transform.position, Quaternion.identity);
            m_towerWatcher = watcher.GetComponent<CTowerWatcherActor>();
        }

        RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        RegisterCallback(EEvents.ON_START_ATTACKING, StartAttack);
	}

	public void StartAttack(EEvents e, object o)
	{
		// On peers without a watcher reference, the event is dropped.
		if(m_towerWatcher != null)
		{
			m_towerWatcher.TriggerEvent(EEvents.ON_START_ATTACKING);
		}
	}

    private void OnDeath(EEvents id, object data)
    {
        if (CNetwork.IsMine(this) && m_towerWatcher != null)
        {
            CNetwork.Destroy(m_towerWatcher.gameObject);
        }
    }

	[CriticalRPC]
	protected void RPCSetForward(GameObject go, Vector3 dir)
	{
        // A motor engine turns the object through its own TurnTo; objects without one have their
        // forward set at once.
        CBaseMotorEngine motor = go.GetComponent<CBaseMotorEngine>();
        if (motor)
        {
            motor.TurnTo(dir);
        }
        else
        {
		    go.transform.forward = dir;
        }
	}
}
