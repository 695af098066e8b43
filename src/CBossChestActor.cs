/*
 * Runs a boss chest's payout. When the chest opens, a coroutine waits m_startDelay, then throws
 * batches of networked coin drops from the chest to random floor points in m_dropArea until their
 * summed value reaches a random target. After each batch it waits, and the wait shrinks by
 * m_fallingAccel down to m_fallingDelayMin. At the end it raises a shared static count of opened
 * boss chests and sends it with BOSS_TREASURE_OPEN.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBossChestActor : CChestActor
{
    /// <summary>
    /// Shared by every boss chest and reset to zero whenever any of them runs Start.
    /// </summary>
    static int s_chestsOpened = 0;
    public float                m_startDelay = 0.45f;
    /// <summary>
    /// Coins thrown per batch.
    /// </summary>
    public int                  m_perFrameDrops = 0;
    public int                  m_coinCountMin = 0;
    public int                  m_coinCountMax = 0;
    public float                m_fallingDelay = 0;
    public float                m_fallingDelayMin = 0;
    public float                m_fallingAccel = 0;
    public GameObject           m_dropArea = null;

	void Start ()
    {
        RegisterCallback(EEvents.OPEN_CHEST, OnOpen);
        s_chestsOpened = 0;
    }

    //-------------------------------------------------------------------------
    private void OnOpen(EEvents id, object data)
    {
        StartCoroutine(FallingStuff());
    }

    //-------------------------------------------------------------------------
    private System.Collections.IEnumerator FallingStuff()
    {
        yield return new WaitForSeconds(m_startDelay);

        // Create the stream of coins.
        CDMDropSystem dropSystem = CDMMain.GetDMModule<CDMDropSystem>();
        // The int overload of Random.Range excludes its upper bound, hence the +1: a min of 10 and
        // a max of 20 give a target from 10 to 20 inclusive.
        int coinMax = Random.Range(m_coinCountMin, m_coinCountMax + 1);
        int coinCount = 0;
        // A do-while always throws at least one batch, even for a zero target. The total counts
        // coin value, not number of drops, so the last batch can overshoot.
        do
        {
            for (int i = 0; i < m_perFrameDrops; ++i)
            {
                // Drop a coin in a random position.
                Vector3 pos = CUnityUtils.ProjectOnFloor(CUnityUtils.GetRandomPositionInObject(m_dropArea.transform));
                // Random.value spans 0 to 1, so dice spans 0 to 10. Below 2 gives a small coin
                // (20%), 2 to 5 big (30%), 5 to 9 bigger (40%), and the rest huge (about 10%).
                float dice = Random.value * 10.0f;
                EDropType dropType;
                if (dice < 2.0f)
                {
                    dropType = EDropType.SMALL_COIN;
                }
                else if (dice < 5.0f)
                {
                    dropType = EDropType.BIG_COIN;
                }
                else if (dice < 9.0f)
                {
                    dropType = EDropType.BIGGER_COIN;
                }
                else
                {
                    dropType = EDropType.HUGE_COIN;
                }
                
                GameObject prefab = dropSystem.GetDropPrefab(dropType);

                // Create the coin.
                Vector3 dir = pos - transform.position;
                // Dropping the vertical part keeps the coin's facing level, and the remaining
                // length is the horizontal distance used for the throw.
                dir.y = 0.0f;
                GameObject drop = (GameObject)CNetwork.Instantiate(prefab, transform.position, Quaternion.LookRotation(dir));

                // Link the value of the coin ot our coin count.
                CEconomyDropItem edi = drop.GetComponent<CEconomyDropItem>();
                if (edi)
                {
                    coinCount += edi.m_value;
                }

                // Throw it in the air.
                CStraightLineMovement lm = drop.GetComponent<CStraightLineMovement>();
                if (lm)
                {
                    // Speed is distance over 0.6, so each coin lands in about 0.6 seconds whatever
                    // its distance; a 3-unit throw moves at 5 units per second.
                    lm.SetSpeedAndDistance(dir.magnitude / 0.6f, dir.magnitude);
                }
            }

            // Wait a bit.
            yield return new WaitForSeconds(m_fallingDelay);
            // This overwrites the field itself. With 0.5, an acceleration of 0.1 and a minimum of
            // 0.2, the waits are 0.5, 0.4, 0.3, 0.2, 0.2.
            m_fallingDelay = Mathf.Max(m_fallingDelay - m_fallingAccel, m_fallingDelayMin);
        } while (coinCount < coinMax);

        ++s_chestsOpened;
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.BOSS_TREASURE_OPEN, s_chestsOpened);

    }
}
