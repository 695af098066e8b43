/*
 * Runs an endless run of floors. On the server it listens for block events, sets the match
 * controller's difficulty and challenge count from the current block, and sends the reached block
 * to all peers through a buffered RPC into a static field. At Start it also builds a shuffled copy
 * of the enemy balance that limits how many basic and special enemy types can spawn, and picks a
 * random mini-boss prefab.
 */
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public class CInfiniteDungeon : CCriticalComponent
{
    public CDMEnemyBalance m_baseBalance;
    public GameObject[] m_miniBossPrefabs;

    /// <summary>
    /// These are static, so their values outlive this component and stay readable through the
    /// static members below.
    /// </summary>
    private static int m_lastPlayTroughMaxFloor = 0;
    private static int m_currentFloorChallenges;
    private static IDifficultData m_currentDifficulty;

    private void Awake()
    {
        // Only the server registers for block events and decides difficulty, once the loaded block
        // is in gameplay (infinity difficulty is refused before); clients receive the floor through
        // the RPC.
        if(CNetwork.IsServer())
        {
            BackEndEvents.EndBlock.Register(GoUpAFloor);
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BLOCK_END, OnBlockEnd);
           
            BackEndEvents.PosMatchBlockLoaded.Register(UpdateMatchController);

            // Sends the current block right away so peers start with the floor count.
            SyncFloorCount(true);
        }
    }

    private void Start()
    {
        if(CNetwork.IsServer())
        {
            GenerateRandomMonsterBalance();
        }
    }

    private void OnBlockEnd(EGameEvent id, params object[] data)
    {

        if(data.Length < 1)
        {
            return;
        }
        // data[0] says whether the players pass through to the next floor. Only when it is false
        // is the block reset and the difficulty redone; SyncFloorCount(false) sends nothing.
        bool isToGoTroughFloor = (bool)data[0];
        if(!isToGoTroughFloor)
        {
            CMatchController.GetInstance().ResetBlock();
            UpdateMatchController();
            SyncFloorCount(false);
        }
    }

    private void UpdateMatchController()
    {
        CMatchController c = CMatchController.GetInstance();

        // Both values are stored in the statics as well as on the controller, so
        // GetCurrentFloorSerialize can read them later.
        m_currentDifficulty = GetFloorDifficulty(c.GetCurrentBlock());
        c.DifficultyObject = m_currentDifficulty;

        m_currentFloorChallenges = GetChallengeCount(c.GetCurrentBlock());
        c.Challenges = m_currentFloorChallenges;
    }

    private void OnDestroy()
    {
        if(CNetwork.IsServer())
        {
            BackEndEvents.EndBlock.Unregister(GoUpAFloor);
            BackEndEvents.PosMatchBlockLoaded.Unregister(UpdateMatchController);
            CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.BLOCK_END, OnBlockEnd);
        }
    }

    private void GoUpAFloor(int block)
    {
        SyncFloorCount(true);
    }

    private void SyncFloorCount(bool syncLastPlaytrough)
    {
        // Sends only on the server when asked. GoUpAFloor and Awake ask, OnBlockEnd does not.
        if(CNetwork.IsServer() && syncLastPlaytrough)
        {
            CNetwork.Call("SyncFloorNumber", this, RPCMode.AllBuffered, CMatchController.GetInstance().GetCurrentBlock());
        }
    }

    [CriticalRPC]
    protected void SyncFloorNumber(int floor)
    {
        m_lastPlayTroughMaxFloor = floor;
    }

    private void GenerateRandomMonsterBalance()
    {
        if (m_baseBalance != null && CMatchController.GetInstance().IsInMatch())
        {
            // Edits an instantiated copy, so the values on m_baseBalance itself are not changed.
            CDMEnemyBalance cloneBalance = (CDMEnemyBalance)Instantiate(m_baseBalance);

            // Two separate shuffles of the enemy indices. The basic check indexes with
            // randomSpecialIndex and the special check with randomBasicIndex, so each kind is
            // visited in its own random order.
            int[] randomBasicIndex = CCriticalMath.BasicPermutation(cloneBalance.m_enemyInfo.Count);
            int[] randomSpecialIndex = CCriticalMath.BasicPermutation(cloneBalance.m_enemyInfo.Count);

            int maxSpecialAllowed = 2;
            int maxBasicAllowed = 3;

            int currentSpecialSpawners = 0;
            int currentBasicSpawners = 0;

            for (int i = 0; i < cloneBalance.m_enemyInfo.Count; i++)
            {
                CActor componentBasic = cloneBalance.m_enemyInfo[randomSpecialIndex[i]].m_prefab.GetComponent<CActor>();

                if (componentBasic && componentBasic.IsBasicEnemy())
                {
                    // The first three basic types reached stay enabled. Later basic types, and
                    // every CBeholderRangedCreepActor type, are turned off by setting cost 999,
                    // weight 0 and global maximum 0. For example, with five basic types shuffled
                    // as 4, 1, 3, 0, 2, types 4, 1 and 3 stay and 0 and 2 are turned off. A
                    // CBeholderRangedCreepActor does not use up one of the three places.
                    if (currentBasicSpawners >= maxBasicAllowed || componentBasic is CBeholderRangedCreepActor)
                    {
                        cloneBalance.m_enemyInfo[randomSpecialIndex[i]].m_spawnCost = 999;
                        cloneBalance.m_enemyInfo[randomSpecialIndex[i]].m_spawnWeight = 0;
                        cloneBalance.m_enemyInfo[randomSpecialIndex[i]].m_globalSpawnMax = 0;
                    }
                    else
                    {
                        currentBasicSpawners++;
                    }
                }

                CActor componentSpecial = cloneBalance.m_enemyInfo[randomBasicIndex[i]].m_prefab.GetComponent<CActor>();

                if (componentSpecial && componentSpecial.IsSpecialEnemy())
                {
                    // Same capping for special types, with the first two reached kept.
                    if (currentSpecialSpawners >= maxSpecialAllowed)
                    {
                        cloneBalance.m_enemyInfo[randomBasicIndex[i]].m_spawnCost = 999;
                        cloneBalance.m_enemyInfo[randomBasicIndex[i]].m_spawnWeight = 0;
                        cloneBalance.m_enemyInfo[randomBasicIndex[i]].m_globalSpawnMax = 0;
                    }
                    else
                    {
                        currentSpecialSpawners++;
                    }
                }
            }

            CDMMain.GetDMModule<CDMMain>().SetEnemyBalance(cloneBalance);

            // The integer Random.Range excludes its upper bound, so any prefab index from 0 to
            // Length - 1 can be chosen.
            CDMMain.GetDMModule<CDMMiniBossSpawner>().m_miniBossPrefab = m_miniBossPrefabs[Random.Range(0, m_miniBossPrefabs.Length)];
        }
    }

    private IDifficultData GetFloorDifficulty(int index)
    {
        // Reads the block from the match controller for the lookup, not from index.
        return CDifficultySettings.GetInstance().GetDifficultyData(EPlayMode.INFINITY_MODE, CMatchController.GetInstance().GetCurrentBlock());
    }

    private int GetChallengeCount(int index)
    {
        // Cycles through 0 to 3 as blocks rise. For example, block 6 gives 2 and block 8 gives 0.
        return index % 4;
    }

    public static int LastPlayTroughMaxFloor
    {
        get
        {
            return m_lastPlayTroughMaxFloor;
        }
    }

    public static string GetCurrentFloorSerialize()
    {
        // Joins the difficulty text, the challenge count and the current block with '&'. For
        // example, a difficulty printing as D at block 6 gives "D&2&6".
        return m_currentDifficulty.ToString() + "&" + m_currentFloorChallenges + "&" + CMatchController.GetInstance().GetCurrentBlock();
    }
}
