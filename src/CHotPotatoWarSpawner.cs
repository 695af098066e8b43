/*
 * Server-side state machine for the hot potato frog ride. When the living actors in the activation
 * area match the living players in number, it spawns the puzzle frogs, closes both doors, enters
 * ride state, raises start events, and sets the camera angle and a checkpoint. Once every
 * m_puzzleGrumbts object is destroyed, it plays the wave timeline. When that finishes, it showers
 * party frogs on the heroes, spawns the chest and returns to normal state. After m_finishDelayTime
 * it raises end events and opens the exit door.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CHotPotatoWarSpawner : CCriticalComponent
{
    private enum EStates
    {
        WAITING_FOR_START,
        START_PUZZLE,
        WAVES,
        FINAL,
        OVER
    }

    public CTimeLine m_timeline;
    public int m_puzzleFrogsCount;
    public List<GameObject> m_puzzleGrumbts = new List<GameObject>();
    public GameObject m_wheelPrefab;
    public Transform m_puzzleFrogSpawnPoint;
    public int m_finalExplosionFrogCount;
    public float m_finishDelayTime = 5.0f;
    public CDoor m_entryDoor;
    public CDoor m_leaveDoor;
    public CInsideColliderCheck m_activationArea;
    public CInsideColliderCheck m_enemyCheckArea;
    public float m_cameraPlanarAngle;
    public Transform m_bossChestPosition;

    EStates m_state;

    CFrogSpawner m_frogSpawner;

    void Start()
    {
        m_frogSpawner = GetComponent<CFrogSpawner>();
    }

    float oldPlanar;

    void Update()
    {
        if (!CNetwork.IsServer())
        {
            return;
        }

        switch (m_state)
        {
            case EStates.WAITING_FOR_START:
                var enemies = CGameplayUtilities.GetAliveActors(m_activationArea.GetWhowsInside().ToArray());
                var players = CGameplayUtilities.GetAliveActors<Collider>(CGameDirector.GetInstance().GetPartySystem().GetPlayers());
                // Any living actor inside counts, and at least one is needed: 2 inside with 2
                // living players starts the ride.
                if (enemies.Length > 0 && enemies.Length == players.Length)
                {
                    CGameDirector.GetInstance().AnnouceText("Kill the minions to start the ride!", 0.5f, 2.0f, 0.5f);
                    m_state = EStates.START_PUZZLE;
                    for (int i = 0; i < m_puzzleFrogsCount; i++)
                    {
						m_frogSpawner.SpawnCloseTo(m_puzzleFrogSpawnPoint.position, false);
                    }
                    CGameDirector.GetInstance().ChangeState(CGameDirector.EGameState.RIDE);
                    m_entryDoor.Close();
                    m_leaveDoor.Close();
                    CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_KISS_MY_FROG_START);
                    CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.RIDE_START);

                    oldPlanar = Camera.main.GetComponent<CCameraFollow>().m_planarAngle;
                    Camera.main.GetComponent<CCameraFollow>().SetPlanarAngle(m_cameraPlanarAngle);

                    // Only the check component is destroyed; the state has already left
                    // WAITING_FOR_START, so the component is not read again.
                    Destroy(m_activationArea);

                    CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(CUnityUtils.ProjectOnFloor(m_puzzleFrogSpawnPoint.position));
                }
                break;
            case EStates.START_PUZZLE:
                // The loop runs backward so RemoveAt skips nothing; destroyed objects compare
                // equal to null.
                for (int i = m_puzzleGrumbts.Count - 1; i >= 0; i--)
                {
                    if (m_puzzleGrumbts[i] == null)
                    {
                        m_puzzleGrumbts.RemoveAt(i);
                    }
                }
                if (m_puzzleGrumbts.Count <= 0)
                {
                    m_state = EStates.WAVES;
                    m_timeline.Play();

                }
                break;
            case EStates.WAVES:
                if (m_timeline.IsFinished())
                {
                    m_state = EStates.FINAL;
                }
                break;
            case EStates.FINAL:
                // FINAL lasts a single frame: the shower starts and the state becomes OVER.
                StartCoroutine("ConfettiShower");
                m_state = EStates.OVER;
                EndRide();
                break;
            case EStates.OVER:
                break;
        }
    }

    IEnumerator ConfettiShower()
    {
        var frogCount = m_finalExplosionFrogCount;
        // Each batch draws 1 to 3 and spawns one more than drawn, since the inner loop runs down
        // to 0. A budget of 4 with draws of 2 then 3 spawns 3 then 4 frogs and ends at -1.
        while (frogCount >= 0)
        {
            var frog = Random.Range(1, 4);
            frogCount -= frog;
            while (frog >= 0)
            {
                m_frogSpawner.SpawnOnHeroes(true);
                frog--;
            }
            // Batches are 0 to a third of a second apart.
            yield return new WaitForSeconds(Random.value / 3);
        }
    }

    void EndRide()
    {
        Invoke("_EndRide", m_finishDelayTime);
        m_state = EStates.OVER;
        CGameDirector.GetInstance().SpawnSuperChest(m_bossChestPosition);
        CGameDirector.GetInstance().ChangeState(CGameDirector.EGameState.NORMAL);
    }

    void _EndRide()
    {
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_KISS_MY_FROG_END);
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.RIDE_END);

        m_leaveDoor.Open();
    }
}
