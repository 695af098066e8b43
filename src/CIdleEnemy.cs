/*
 * Wakes an idle enemy once a collider in m_layers is within m_idleDistance with no m_blockLayers
 * hit in between, and spreads the wake-up to nearby enemies. Only the owning network instance
 * polls. Awake starts FakeUpdate after a random 0–2 s delay, and FakeUpdate checks with
 * OverlapSphere until it calls Activate. Activate clears m_active, raises ENEMY_SUMMON and, unless
 * the actor was ever possessed, calls Activate on each CIdleEnemy within m_propagationDistance on
 * the Enemy layer. The cleared flag makes a repeat call return early, which also ends the chain
 * between neighbours.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CIdleEnemy : CActorComponent {
    public LayerMask m_layers;
    public float m_idleDistance;
    public float m_propagationDistance;
    public LayerMask m_blockLayers;

    private bool m_active = true;

    void Awake() {
        if (!CNetwork.IsMine(gameObject)) {
            m_active = false;
        }
        else {
            Invoke("LazyStart", Random.Range(0f, 2f));
        }
    }

    void LazyStart() {
        StartCoroutine(FakeUpdate());
    }

    void Update() {
    }

    IEnumerator FakeUpdate() {
        // Both waits are drawn once per coroutine and reused on every pass, so each enemy keeps
        // its own fixed short and long intervals.
        WaitForSeconds w1 = new WaitForSeconds(Random.Range(0.1f, 0.2f));
        WaitForSeconds w2 = new WaitForSeconds(Random.Range(0.6f, 0.8f));
        while (true) {
            WaitForSeconds w = w1;

            float minDist = 0f;
            // The 1.1 factor also gathers colliders just past the idle distance; they can only
            // raise the farthest distance, not wake the enemy.
            Collider[] cols = Physics.OverlapSphere(collider.bounds.center, m_idleDistance * 1.1f, m_layers.value);
            for (int i = 0; i < cols.Length; i++) {
                Collider col = cols[i];
                Vector3 dir = (col.bounds.center + Vector3.up) - (collider.bounds.center + Vector3.up);
                float dist = dir.magnitude;

                // Despite its name, minDist holds the largest distance seen, recorded before the
                // sight test. Once it passes 50, the next wait uses the longer w2.
                if (minDist < dist)
                    minDist = dist;

                if (Physics.Raycast(collider.bounds.center + Vector3.up, dir.normalized, dist, m_blockLayers.value))
                    continue;

                if (dist < m_idleDistance) {
                    Activate();
                    yield break;
                }
            }

            if (minDist > 50f) {
                w = w2;
            }

            yield return w;
        }
    }

    public void Activate() {
        if (!m_active)
            return;

        if (!CNetwork.IsMine(this))
            return;

        m_active = false;
        CEnemyActor enemy = Actor as CEnemyActor;
        Actor.TriggerEvent(EEvents.ENEMY_SUMMON);

        // A possessed enemy still raises the summon event but never wakes its neighbours.
        if (enemy && enemy.WasEverPossessed())
            return;

        Collider[] colliders = Physics.OverlapSphere(
            collider.bounds.center,
            m_propagationDistance,
            1 << LayerMask.NameToLayer("Enemy")
            );

        for (int i = 0; i < colliders.Length; i++) {
            CIdleEnemy idle = colliders[i].GetComponent<CIdleEnemy>();
            if (idle) {
                idle.Activate();
            }
        }
    }

    public bool IsActive() {
        return m_active;
    }

    public void SetActive(bool val) {
        m_active = val;
    }
}
