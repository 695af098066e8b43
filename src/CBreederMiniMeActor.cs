/*
 * Sets up a small breeder enemy. On creation it faces the nearest living player and holds a
 * semaphore locked until its summon ends. When an attack finishes, it kills itself with a large
 * damage command.
 */
using UnityEngine;

public class CBreederMiniMeActor : CEnemyActor
{
    public float        m_colateralExplosionArea = 5;
    public int          m_summonEndFrame = 12;

    IRulesSemaphore     m_summonSemaphore;

    private void Awake()
    {
        base.Awake();
        RegisterCallback(EEvents.ON_END_ATTACK, ExplodeOnAttack);
        m_summonSemaphore = GetSemaphore(new ERules[1]);

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        if (players.Length > 0)
        {
            // After sorting nearest first, index 0 is the closest living player.
            players = CGameplayUtilities.SortDistancesBottomUp(transform.position, players);
            Actor.InstantLookAt(players[0].transform.position);
        }

        // The lock lasts until the CallAsync below fires after m_summonEndFrame.
        m_summonSemaphore.Lock();
        CallAsync(m_summonEndFrame, 
            delegate()
            {
                m_summonSemaphore.Unlock();
            });
    }

    void ExplodeOnAttack(EEvents id, object data)
    {
        // Aims 2000 damage at itself through its own command pipeline, so the breeder dies as its
        // attack ends.
        ExternalExecute(new CDamageCmd(this, 2000, false));
    }

    public override bool IsBasicEnemy()
    {
        return false;
    }
}
