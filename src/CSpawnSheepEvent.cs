/*
 * Swaps CDMMain's sheep info for m_sheepInfo and runs a coroutine while the timeline is
 * unfinished. Whenever fewer than m_maxSheep sheep exist, it spawns m_spawnCount of them at random
 * children of m_spawnPoints and then waits m_spawnTime seconds. The previous sheep info is
 * restored when the loop ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CSpawnSheepEvent :CTimeLineEvent
{
    public int m_spawnCount;
    public float m_spawnTime;
    public Transform m_spawnPoints;

    public CSheepInfo[] m_sheepInfo;

    public int m_maxSheep = 6;
    List<GameObject> m_sheepList = new List<GameObject>();

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // Started by name, so StopCoroutine("SpawnSheep") can stop it.
        StartCoroutine("SpawnSheep");
    }

    IEnumerator SpawnSheep()
    {
        CSheepInfo[] previousInfo = CDMMain.GetDMModule<CDMMain>().m_sheeps;
        CDMMain.GetDMModule<CDMMain>().m_sheeps = m_sheepInfo;

        while (Timeline && !Timeline.IsFinished())
        {
            CleanUp();

            // A whole batch spawns once below the cap, so the cap can be exceeded, e.g. max 6,
            // batch 4 and 5 alive give 9.
            if (m_sheepList.Count < m_maxSheep)
            {
                for (int i = 0; i < m_spawnCount; ++i)
                {
                    Vector3 pos = m_spawnPoints.GetChild(UnityEngine.Random.Range(0, m_spawnPoints.GetChildCount())).position;
                    m_sheepList.Add(CDMMain.GetDMModule<CDMMain>().SpawnSheep(pos, Quaternion.identity, true));
                }

                yield return new WaitForSeconds(m_spawnTime);
            }
            else
            {
                // When full, the count is rechecked every 0.1 s.
                yield return new WaitForSeconds(0.1f);
            }
        }

        CDMMain.GetDMModule<CDMMain>().m_sheeps = previousInfo;
    }

    private void CleanUp()
    {
        for (int i = m_sheepList.Count - 1; i >= 0; --i)
        {
            // Destroyed sheep compare equal to null, so they no longer count towards the cap.
            if (m_sheepList[i] == null)
            {
                m_sheepList.RemoveAt(i);
            }
        }
    }
}
