/*
 * Tower that aims its watcher with a ray cast. Start points the CTowerRayCast at the watcher's eye
 * and plays the drop sound on every peer. On the owner, Update turns the watcher each frame toward
 * a chosen target through RPCSetForward. The watcher exists only on the owner, so on other peers
 * the cast transform is not set and Update does nothing.
 */
using UnityEngine;

public class CRessurrectionTowerActor : CBeholderTowerActor
{
    CTowerRayCast m_towerCast;

    public void Start()
    {
        m_towerCast = GetComponent<CTowerRayCast>();
        if (m_towerCast && m_towerWatcher && m_towerWatcher.m_eyeObject)
        {
            m_towerCast.SetCastTransform(m_towerWatcher.m_eyeObject.transform);
        }

        // A break sound is played on death, but only on the owner.
        RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

        CFxManager.StaticPlay("Sounds/DM/Spells/ResTowerDrop", transform.position);
    }

    void Update()
    {
        // Update needs the ray cast as well, because GetTarget calls it first.
        if (CNetwork.IsMine(this) && m_towerWatcher && m_towerCast)
        {
            Collider target = GetTarget();
            if (target)
            {
                Vector3 newForward = (target.transform.position - m_towerWatcher.transform.position).normalized;
                CallAll("RPCSetForward", m_towerWatcher.gameObject, newForward);
            }
        }

    }

    private Collider GetTarget()
    {
        // A target reported by the ray cast always takes priority over the scene search.
        Collider forcedTarget = m_towerCast.GetTarget();
        if (forcedTarget)
        {
            return forcedTarget;
        }

        // This collects every collider on the "Enemy" layer in the scene, with no distance limit.
        Collider[] colliders = Physics.OverlapSphere(transform.position, float.PositiveInfinity, (1 << LayerMask.NameToLayer("Enemy")));
        Collider[] deadPlayers = colliders.GetDeadActors();

        if (deadPlayers.Length > 0)
        {
            // Dead actors on that layer are preferred, and the closest one to the tower is picked.
            return deadPlayers.SortDistancesBottomUp(transform.position)[0];
        }

        if (colliders.Length > 0)
        {
            // When none are dead, the nearest collider on that layer is used instead.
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
