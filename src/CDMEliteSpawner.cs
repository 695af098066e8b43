/*
 * Spawns an elite encounter on the server. It spawns a champion creep through CDMMain and squads
 * of the same actor type around it, and an elite description turns them into elites. Awake
 * collects the enabled CEliteDescription components on m_eliteBestiary. Generate tracks every
 * spawned actor. Update removes dead or destroyed actors each frame and, when none remain, ends
 * the encounter through CDMBrain.FinishHolyShit.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class CDMEliteSpawner : CDMModule, IGenerateHolyShit
{
    public GameObject m_eliteBestiary;
    public int m_numberOfSquads;
    public int m_squadMinSlots;
    public int m_squadMaxSlots;
    private List<CEliteDescription> m_eliteList;
    private float m_spawnTime;

    /// <summary>
    /// True from a successful Generate until no tracked actor remains.
    /// </summary>
    private bool m_eliteOn;
    private List<CActor> m_eliteMonsters = new List<CActor>();

	void Awake () {
        m_eliteList = new List<CEliteDescription>();
        if(m_eliteBestiary)
        {
            var elites = m_eliteBestiary.GetComponents<CEliteDescription>();
            foreach (var i in elites)
                if (i.enabled)
                    m_eliteList.Add(i);
        }
    }
	
    void Update()
    {
        if (!CNetwork.IsServer())
            return;

        if (m_eliteOn)
        {            
            ClearList();
            if (m_eliteMonsters.Count == 0)
            {
                FinishElite();
            }
        }
    }

    void ClearList()
    {
        // Walks backwards so RemoveAt skips no entries; destroyed objects and dead actors are both
        // removed.
        for (int i = m_eliteMonsters.Count - 1; i >= 0; --i)
        {
            if (m_eliteMonsters[i])
            {
                CActor actor = m_eliteMonsters[i].GetComponent<CActor>();
                if (actor && !actor.IsDead())
                    continue;
            }
            m_eliteMonsters.RemoveAt(i);
        }
    }

    public bool Generate()
    {
        var position = CDMMain.GetDMModule<CDMBrushGraph>().GetPositionToSpawn();
        return Generate(position);
    }

    public bool Generate(Vector3 position)
    {
        return Generate(position, null);
    }
    public bool Generate(Vector3 position, GameObject p_creep)
    {
        if (!CNetwork.IsServer())
            return false;
        if(m_eliteList.Count <= 0 )
            return false;
        // A zero position is refused, including one returned by the brush graph.
        if(position == Vector3.zero)
            return false;

        List<GameObject> spawnedList = new List<GameObject>();

        // The elite is drawn first; when no creep is given, creeps are then drawn to fit it.
        CEliteDescription elite = m_eliteList[Random.Range(0, m_eliteList.Count)];
        
        if(p_creep == null)
        {            
            p_creep = CDMMain.GetDMModule<CDMMain>().GetRandomCreepPrefab(false);
            // At most seven creeps are checked: the first draw plus six redraws. The seventh
            // redraw returns false before it is checked.
            int t    = 7;
            while (!elite.CanUse(p_creep)) //Prevents unspawnable monsters
            {
                p_creep = CDMMain.GetDMModule<CDMMain>().GetRandomCreepPrefab(false);
                if ((--t) <= 0)
                    return false;
            }
        }
        else
        {
            // Starts at a random elite and tries each one once, in cyclic order. If none can use
            // the creep, the last one tried is kept.
            int i = Random.Range(0, m_eliteList.Count);
            int tries = i;
            for( int j = 0; j < m_eliteList.Count; j++ )
            {
                elite = m_eliteList[tries];
                if( elite.CanUse( p_creep ) )
                {
                    break;
                }
                
                tries = ( tries + 1 ) % m_eliteList.Count;
            }
        }

        // The champion lands within 6 units of position; the squads below land within 5.
        GameObject champion = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.ELITE, p_creep, position + Random.insideUnitSphere * 6.0f, Quaternion.identity);

        if (champion == null)
            return false;

        List<System.Type> monsterTypes = new List<System.Type>();
        monsterTypes.Add(champion.GetComponent<CActor>().GetType());
        for (int i = 0; i < m_numberOfSquads; ++i)
        {
            // Integer Random.Range excludes its upper bound, so squad size runs from
            // m_squadMinSlots to m_squadMaxSlots minus one.
            spawnedList.AddRange(CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(monsterTypes, ESpawnOrigin.ELITE_CREEPS, position + Random.insideUnitSphere * 5.0f, Random.Range(m_squadMinSlots, m_squadMaxSlots), 0.0f));            
        }

        // The squad list is passed before the champion is appended to it.
        elite._Elitificate(champion.GetComponent<CActor>(), spawnedList);
        spawnedList.Add(champion);

        for(int i = 0; i < spawnedList.Count; ++i)
        {
            if(spawnedList[i])
            {
                CActor actor = spawnedList[i].GetComponent<CActor>();
                if(actor)
                {
                    m_eliteMonsters.Add(actor);
                }
            }
        }
        m_eliteOn = true;
        return true;
    }

    private void FinishElite()
    {
        m_eliteOn = false;

        CDMMain.GetDMModule<CDMBrain>().FinishHolyShit();
    }

    public bool IsEliteOn()
    {
        return m_eliteOn;
    }
}
