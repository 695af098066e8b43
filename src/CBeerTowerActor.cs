/*
 * Turns this tower's watcher to face a player on the owning peer, plays a drop sound when the
 * tower starts and a break sound when its life reaches zero. The watcher is created by
 * CBeholderTowerActor.Awake, which sets m_towerWatcher only on the owner. Update therefore does
 * nothing on other peers. There it picks a target each frame and sends the new facing through
 * RPCSetForward.
 */
using UnityEngine;

public class CBeerTowerActor : CBeholderTowerActor
{
    public void Start()
    {
        if (CNetwork.IsMine(this))
        {
            RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

            CFxManager.StaticPlay("Sounds/DM/Spells/ResTowerDrop", transform.position);
        }
    }

    void Update()
    {
        if (CNetwork.IsMine(this) && m_towerWatcher)
        {
            Collider target = GetTarget();
            if (target)
            {
                // Unit direction from the watcher to the target, so only the facing changes and
                // not its length.
                Vector3 newForward = (target.transform.position - m_towerWatcher.transform.position).normalized;
                CallAll("RPCSetForward", m_towerWatcher.gameObject, newForward);
            }
        }

    }

    private Collider GetTarget()
    {
        // An infinite radius makes this collect every collider on the "Player" layer in the scene.
        Collider[] colliders = Physics.OverlapSphere(transform.position, float.PositiveInfinity, (1 << LayerMask.NameToLayer("Player")));
        Collider[] livingPlayers = colliders.GetAliveActors();

        if (livingPlayers.Length > 0)
        {
            // With living players present, the closest one to the tower is chosen.
            return livingPlayers.SortDistancesBottomUp(transform.position)[0];
        }

        if (colliders.Length > 0)
        {
            // When no player is alive, the nearest player collider, dead or not, is still used as
            // a target.
            return colliders.SortDistancesBottomUp(transform.position)[0];
        }

        return null;
    }

    private void OnDeath(EEvents id, object data)
    {
        if (CNetwork.IsMine(this))
        {
            CFxManager.StaticPlay("Sounds/DM/Spells/ResTowerBreak", transform.position);
        }
    }
    
}
