/*
 * Runs a horde event on the server only: Generate picks spawn points, spawns several monster
 * groups and records their actors, and Update ends the event once fewer than three of them remain.
 * m_hordeOn and m_hordeActors hold the event state between these calls, and the end is reported to
 * CDMBrain.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDMHordeSpawner : CDMModule, IGenerateHolyShit
{
    public int m_hordeNumberOfSquads;
    public int m_hordeSlotsMin;
    public int m_hordeSlotsMax;

    private bool m_hordeOn;
    private List<CActor> m_hordeActors = new List<CActor>();

    /*
     * *
     * UPDATE
     * *
     */

    void Update()
    {
        if (!CNetwork.IsServer())
        {
            return;
        }
        if (m_hordeOn)
        {
            ClearList();
            // Pruning runs first, so a horde of 12 with 10 deaths leaves 2 and ends the event.
            if (m_hordeActors.Count < 3)
            {
                HordeEnd();
            }
        }
    }

    private void ClearList()
    {
        // Walks backward so RemoveAt never shifts entries that are still unchecked; the implicit
        // bool test also catches destroyed Unity objects.
        for (int i = m_hordeActors.Count - 1; i >= 0; i--)
        {
            if (!m_hordeActors[i] || m_hordeActors[i].IsDead())
            {
                m_hordeActors.RemoveAt(i);
            }
        }
    }

    private void HordeEnd()
    {
        m_hordeOn = false;
        CDMMain.GetDMModule<CDMBrain>().FinishHolyShit();
    }

    /*
     *
     * GENERATE
     *
     */

    public bool Generate()
    {
        if (!CNetwork.IsServer())
        {
            return false;
        }

        List<Vector3> _pos = new List<Vector3>();
        // Ten lookups; a zero vector counts as a failed lookup and is skipped, so the list may
        // hold fewer than ten points.
        for(int i = 0; i < 10; i++)
        {
            Vector3 pos = FindHordePos();
            if (pos == Vector3.zero)
            {
                continue;
            }
            _pos.Add(pos);
        }
        if (_pos.Count == 0)
        {
            return false;
        }

        return Generate(_pos);
    }

    public bool Generate(List<Vector3> hordePos)
    {
        if (!CNetwork.IsServer())
        {
            return false;
        }
        if (hordePos.Count == 0)
        {
            return false;
        }
        List<GameObject> gos = new List<GameObject>();
        for (int i = 0; i < m_hordeNumberOfSquads; i++)
        {
            // Each squad gets a random point and an int Random.Range slot count that excludes the
            // max, so min 2 and max 5 give 2 to 4.
            gos.AddRange(CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(ESpawnOrigin.HORDE, hordePos[UnityEngine.Random.Range(0, hordePos.Count)], UnityEngine.Random.Range(m_hordeSlotsMin, m_hordeSlotsMax), 1f));
        }

        for (int i = 0; i < gos.Count; i++)
        {
            if (gos[i])
            {
                CActor actor = gos[i].GetComponent<CActor>();
                if (actor)
                {
                    m_hordeActors.Add(actor);
                }
            }
        }

        m_hordeOn = true;
        return true;
    }

    /*
     * 
     * UTILITY
     *
     */

    private Vector3 FindHordePos()
    {
        Vector3 pos;
        float rand = UnityEngine.Random.value;
        // About 30% of picks come from back brushes, when any exist.
        if (rand < 0.3f && CDMMain.GetDMModule<CDMBrushGraph>().GetActualBackBrushes().Count > 0)
        {
            pos = CDMMain.GetDMModule<CDMBrushGraph>().GetBackPositionToSpawn();
        }
        else
        {
            pos = CDMMain.GetDMModule<CDMBrushGraph>().GetPositionToSpawn();
        }
        return pos;
    }
}
