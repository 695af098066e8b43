/*
 * Spawns bomb frogs near living players, on the server only. While spawning is on, Update prunes
 * destroyed frogs and advances a clock. Once the clock passes a random interval between
 * m_minSpawnTime and m_maxSpawnTime, and fewer than m_maxActiveFrogs are tracked, it spawns a frog
 * near a random living player and draws a new interval. Switching spawning off turns tracked frogs
 * into party frogs one second later and empties the list. Frogs made directly through the public
 * spawn methods are not tracked.
 */
using System.Collections.Generic;
using UnityEngine;

public class CFrogSpawner : CCriticalComponent
{
    public GameObject m_frogPrefab;
    public float m_minSpawnTime;
    public float m_maxSpawnTime;
    public int m_maxActiveFrogs;
    public float m_aroundPlayerRadius;
    public Transform m_playFieldCenter;

    float m_timeBetweenFrogs;
    List<CBombFrogActor> m_currentFrogs = new List<CBombFrogActor>();
    bool m_isSpawning;
    float m_spawnClock;

    void Start()
    {
        ResetSpawnClock();
    }

    void Update()
    {
        if (!CNetwork.IsServer())
        {
            return;
        }

        if (!m_isSpawning)
        {
            return;
        }

        ClearNullFrogs();

        m_spawnClock += Time.deltaTime;

        if (m_spawnClock > m_timeBetweenFrogs && m_currentFrogs.Count < m_maxActiveFrogs)
        {
            var newFrog = SpawnOnHeroes(false);
            if (newFrog != null)
            {
                m_currentFrogs.Add(newFrog);
            }
            // The clock resets even if no player was alive, so the next try waits a fresh
            // interval.
            ResetSpawnClock();
        }
    }

    void ResetSpawnClock()
    {
        m_timeBetweenFrogs = Random.Range(m_minSpawnTime, m_maxSpawnTime);
        m_spawnClock = 0;
    }

    public void ToggleSpawning(bool p_toggle)
    {
        m_isSpawning = p_toggle;

        if (!p_toggle)
        {
            CallAsync(1.0f, () => 
            {
                ClearFrogs();
            });
        }
    }

    void ClearFrogs()
    {
        for (int i = m_currentFrogs.Count - 1; i >= 0; i--)
        {
            var frog = m_currentFrogs[i];
            if (frog != null)
            {
                frog.SetPartyFrog();
            }
        }


        m_currentFrogs.Clear();
    }

    public CBombFrogActor SpawnOnHeroes(bool p_partyFrog)
    {
        var players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        players = CGameplayUtilities.GetAliveActors<Collider>(players);


        if (players.Length == 0)
        {
            return null;
        }

        var targetPos = players[Random.Range(0, players.Length)].transform;

        return SpawnCloseTo(targetPos.position, p_partyFrog);
    }

    public CBombFrogActor SpawnCloseTo(Vector3 p_position, bool p_partyFrog)
    {
        var spawnPoint = FindSpawnPointNearTarget(p_position);


        return SpawnAt(spawnPoint, p_partyFrog);
    }

    public CBombFrogActor SpawnAt(Vector3 p_position, bool p_partyFrog)
    {
        var instance = InstantiateFrog(p_position);

        if (p_partyFrog)
        {
            instance.SetPartyFrog();
        }

        return instance;
    }

    void ClearNullFrogs()
    {
        m_currentFrogs.RemoveAll(x => x == null);
    }

    Vector3 FindSpawnPointNearTarget(Vector3 p_spawnPoint)
    {
        int tries = 0;
        Vector3 position = Vector3.zero;
        do
        {
            // Six random tries are made. On the seventh pass the point falls back to the floor
            // below the target, with no wall check.
            if (tries > 5)
            {
                position = CUnityUtils.ProjectOnFloor(p_spawnPoint + Vector3.up * 10.0f) + Vector3.up * 1.5f;
                break;
            }
            // The point is a random offset within m_aroundPlayerRadius, raised 10 and projected
            // onto the floor, then lifted 1.5. It is redrawn while walls lie between it and the
            // play field center.
            position = CUnityUtils.ProjectOnFloor(p_spawnPoint + Random.insideUnitSphere * m_aroundPlayerRadius + Vector3.up * 10.0f) + Vector3.up * 1.5f;
            tries++;
        }
        while (CUnityUtils.WallsBetween(m_playFieldCenter.position, position));
        return position;
    }

    CBombFrogActor InstantiateFrog(Vector3 position)
    {
        // The frog drops from 15 above the point. Euler angles taken from a unit sphere are under
        // one degree, so the frog starts nearly upright.
        var instance = (GameObject)CNetwork.Instantiate(m_frogPrefab, position + Vector3.up * 15.0f, Quaternion.Euler(Random.insideUnitSphere));
        return instance.GetComponent<CBombFrogActor>();
    }
}
