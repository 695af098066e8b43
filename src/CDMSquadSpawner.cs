/*
 * Runs the server's creep squads. Each squad is a slot budget that places at most one creep per
 * frame from weighted candidates, then waits and reinforces as its creeps die. Update ticks every
 * squad, then opens a new one every m_squadSpawnTime seconds while m_spawning is set and squad
 * tickets remain, up to m_maxSquads. New squads and paid reinforcement waves spend squad tickets,
 * and each special placed spends a specials ticket.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class CDMSquadSpawner : CDMModule
{
    #region PublicFields
    public bool m_spawning;
    public float m_specialChance;
    public int m_maxSpecials;

    public float m_squadSpawnTime;
    public float m_squadReinforcementTime;
    public int m_squadSlotsMin;
    public int m_squadSlotsMax;
    public int m_maxSquads;


    /// <summary>
    /// Records a spawned creep with its enemy entry and special flag, captured at creation because
    /// ClearList needs the cost and the flag after the GameObject is destroyed; the object must
    /// carry a CActor.
    /// </summary>
    public struct CDMCreepReg
    {
        public GameObject m_gameObject;
        public CDMEnemyWrapper m_type;
        public bool m_isSpecial;

        public CDMCreepReg(GameObject gameObject, CDMEnemyWrapper type)
        {
            m_gameObject = gameObject;
            m_type = type;
            m_isSpecial = gameObject.GetComponent<CActor>().IsSpecialEnemy();
        }
    }
    #endregion

    #region PrivateFields
    /// <summary>
    /// Live squads made by SpawnSquad; RemoveSquad lowers it only for squads that aren't
    /// outsourced, so outsourced squads never use up m_maxSquads.
    /// </summary>
    private int m_squadNumber;
    private float m_spawnActualTime;

    #region SquadClass
    /// <summary>
    /// Holds up to m_maxSlots of creep cost and switches between filling, one creep per Tick, and
    /// waiting. While waiting it clears dead creeps, and once slots are free and squad tickets
    /// remain, it fills again after m_reinforceCooldown seconds.
    /// </summary>
    public class CDMSquad
    {
        private CDMSquadSpawner m_spawner;
        private int m_maxSlots;
        private int m_usedSlots;
        private int m_specialCount;

        private float m_count;
        private float m_reinforceCooldown;
        private bool m_spawning;
        private bool m_outSourced;
        private bool m_useSpecial;
        /// <summary>
        /// Slots filled since the current fill began; EndSpawning reads it to decide whether the
        /// wave costs a ticket.
        /// </summary>
        private int m_waveCount;
        private List<CDMCreepReg> m_creeps;
        private bool m_firstFill = true;

        private ESpawnOrigin m_origin;

        private Vector3 m_preferedPosition = Vector3.zero;


        public CDMSquad(CDMSquadSpawner spawner, Vector3 position, ESpawnOrigin origin, int slots, float reinforceCooldown, float specialChance, bool outsource)
        {
            m_creeps = new List<CDMCreepReg>();
            m_spawner = spawner;
            m_maxSlots = slots;
            m_usedSlots = 0;
            m_count = 0f;
            m_reinforceCooldown = reinforceCooldown;
            m_waveCount = 0;
            m_spawning = true;
            m_outSourced = outsource;
            m_origin = origin;
            // Rolled once per squad: a specialChance of 0.25 lets about a quarter of squads add a
            // special, one at a time because of m_specialCount.
            m_useSpecial = UnityEngine.Random.value <= specialChance;
            m_preferedPosition = position;
        }

        /// <summary>
        /// Places at most one creep and returns after the first success, so a fill takes several
        /// Ticks. A special is tried first while specials tickets remain; otherwise a non-special
        /// is picked by weight. Slots count as used only when SpawnCreep returns an object.
        /// </summary>
        private void FillFreeSlots()
        {
            //Filter enemies to spawn
            List<CDMEnemyWrapper> enemies = new List<CDMEnemyWrapper>();
            //Check if we could spawn any non-elite
            CDMEnemyWrapper[] basicCreeps = CDMMain.GetDMModule<CDMMain>().GetBasicCreeps();
            for (int i = 0; i < basicCreeps.Length; i++)
            {
                if (basicCreeps[i].m_spawnCost <= GetFreeSlots())
                {
                    enemies.Add(basicCreeps[i]);
                }
            }

            //If i can add a special
            if (m_useSpecial && m_specialCount < 1)
            {
                CDMEnemyWrapper[] specialCreeps = CDMMain.GetDMModule<CDMMain>().GetSpecialCreeps();
                for (int i = 0; i < specialCreeps.Length; i++)
                {
                    if (specialCreeps[i].m_spawnCost <= GetFreeSlots())
                    {
                        enemies.Add(specialCreeps[i]);
                    }
                }
            }

            // Walks backwards so RemoveAt doesn't shift entries not yet visited, and drops prefabs
            // that CDMMain won't spawn now as well as zero-weight ones.
            for (int i = enemies.Count - 1; i >= 0 ; i--)
            {
                if (CDMMain.GetDMModule<CDMMain>().CanSpawn(enemies[i].m_prefab) == false || enemies[i].GetSpawnWeight() == 0f)
                {
                    enemies.RemoveAt(i);
                }
            }
            
            if (enemies.Count == 0)
            {
                // With no candidate, the fill ends, and that can cost a ticket; the steps below
                // then find nothing to place.
                EndSpawning();
            }

            Vector3 currentPosition = GetBestSpawnPosition();

            // No position leaves the slots free, and the next Tick tries again while the squad is
            // still filling.
            if (currentPosition == Vector3.zero)
            {
                return;
            }

            if (m_spawner.GetSpecialsTickets() > 0)
            {
                List<CDMEnemyWrapper> availableSpecials = new List<CDMEnemyWrapper>();
                for (int i = enemies.Count - 1; i >= 0; i--)
                {
                    if(enemies[i].m_prefab.GetComponent<CActor>().IsSpecialEnemy())
                    {
                        availableSpecials.Add(enemies[i]);
                    }
                }

                if(availableSpecials.Count > 0)
                {
                    // The int Range excludes its max, so passing Count lets any special be the
                    // starting pick.
                    int index = UnityEngine.Random.Range(0, availableSpecials.Count);

                    // Tries each special once, round-robin from the random start, so 3 specials
                    // with a start of 2 are tried in the order 2, 0, 1. The first to spawn uses
                    // its slots and one specials ticket. If none spawns, the weighted pick below
                    // runs.
                    for (int i = 0; i < availableSpecials.Count; i++)
                    {
                        if (AddCreep(m_origin, availableSpecials[index], CUnityUtils.GetValidyPositionInSphere(currentPosition, 3), this))
                        {
                            m_usedSlots += availableSpecials[index].m_spawnCost;
                            m_spawner.ChangeSpecialsTickets(-1);
                            return;
                        }
                        index = ++index % availableSpecials.Count;
                    }
                }
            }
            
            //The chance for each monster to spawn is its weight
            //O(#enemies)
            float totalWeight = 0;
            for (int i = 0; i < enemies.Count; i++)
            {
                totalWeight += enemies[i].GetSpawnWeight();
            }

            // The roll is compared with each candidate's running share of the total weight:
            // weights 1 and 3 give shares 0.25 and 1.0, so a roll of 0.6 passes the first and
            // lands on the second.
            float value = UnityEngine.Random.value;
            //O(#enemies)
            float currentWeight = 0f;
            foreach (CDMEnemyWrapper enemy in enemies)
            {
                currentWeight += enemy.GetSpawnWeight();
                float normalized = currentWeight / totalWeight;
                if (value > normalized)
                {
                    continue;
                }

                if (enemy.m_spawnCost > GetFreeSlots())
                {
                    continue;
                }
                // A rolled special, or a spawn that fails below, passes the turn to the next
                // candidate in the list; if none is left, nothing spawns this Tick.
                if(enemy.m_prefab.GetComponent<CActor>().IsSpecialEnemy())
                {
                    continue;
                }
                if (AddCreep(m_origin, enemy, CUnityUtils.GetValidyPositionInSphere(currentPosition, 3), this))
                {
                    m_usedSlots += enemy.m_spawnCost;
                    return;
                }
            }
        }

        private int GetFreeSlots()
        {
            return m_maxSlots - m_usedSlots;
        }

        public bool IsEmpty()
        {
            return m_usedSlots <= 0;
        }

        /// <summary>
        /// Runs once per server frame from the spawner's Update; while CDMMain.m_dontSpawn is set
        /// it does nothing, and that pauses dead-creep cleanup too.
        /// </summary>
        public void Tick()
        {
            if (CDMMain.GetDMModule<CDMMain>().m_dontSpawn)
            {
                return;
            }

            if (m_spawning)
            {
                int originalSlots = GetFreeSlots();
                FillFreeSlots();
                m_waveCount += originalSlots - GetFreeSlots();

                //We are full
                if (GetFreeSlots() == 0)
                {
                    EndSpawning();
                }
            }
            else
            {
                ClearList();

                //If everything is dead, remove it.
                if (m_usedSlots <= 0)
                {
                    //It should remove to gc, so don't worry
                    m_spawner.RemoveSquad(this);
                }

                // Reinforcement needs a free slot and a squad ticket; m_count carries over between
                // frames and is reset only by EndSpawning.
                if (GetFreeSlots() > 0)
                {
                    if (m_spawner.GetSpawnTickets() > 0)
                    {
                        m_count += Time.deltaTime;

                        if (m_count > m_reinforceCooldown)
                        {
                            m_spawning = true;
                            m_waveCount = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stops filling and restarts the reinforcement timer, and repeat calls do nothing. The
        /// first fill is free; later waves cost one squad ticket only if they filled more than one
        /// slot, so a wave adding 3 slots costs 1 ticket and one adding a single 1-cost creep costs
        /// none.
        /// </summary>
        private void EndSpawning()
        {
            if (m_spawning == true)
            {
                m_spawning = false;
                m_count = 0;
                if (m_waveCount > 1 && m_firstFill == false)
                {
                    m_spawner.ChangeSpawnTickets(-1);
                }

                m_firstFill = false;
            }
        }

        public void FreeSlots(int slots)
        {
            m_usedSlots -= slots;
        }

        #region AddCreep

        /// <summary>
        /// Spawns through CDMMain and, on success, records the creep so that its cost and special
        /// flag outlive it; the caller adds the cost to m_usedSlots.
        /// </summary>
        public bool AddCreep(ESpawnOrigin origin, CDMEnemyWrapper enemy, Vector3 pos, CDMSquad squad)
        {
            GameObject created = CDMMain.GetDMModule<CDMMain>().SpawnCreep(origin, enemy.m_prefab, pos, Quaternion.identity);
            if (created)
            {
                if (created.GetComponent<CActor>().IsSpecialEnemy())
                {
                    m_specialCount++;
                }

                m_creeps.Add(new CDMSquadSpawner.CDMCreepReg(created, enemy));

                return true;
            }

            return false;
        }
        #endregion
        /// <summary>
        /// Destroyed GameObjects compare equal to null through Unity's overloaded ==, which is how
        /// killed creeps are found; each one frees its recorded cost.
        /// </summary>
        private void ClearList()
        {
            for (int i = m_creeps.Count - 1; i >= 0; i--)
            {
                if (m_creeps[i].m_gameObject == null)
                {
                    if (m_creeps[i].m_isSpecial)
                    {
                        m_specialCount--;
                    }
                    FreeSlots(m_creeps[i].m_type.m_spawnCost);
                    m_creeps.RemoveAt(i);
                }
            }
        }

        public bool IsOutsourced()
        {
            return m_outSourced;
        }

        /// <summary>
        /// Prefers the squad's fixed position, then a random spawn point, then a brush-graph
        /// position; Vector3.zero means unset on the way in and none on the way out. Every squad
        /// this class builds passes Vector3.zero.
        /// </summary>
        private Vector3 GetBestSpawnPosition()
        {
            Vector3 pos = Vector3.zero;

            if (m_preferedPosition != Vector3.zero)
            {
                pos = m_preferedPosition;
            }
            else if (m_spawner.m_spawnPoints.Count > 0)
            {
                pos = m_spawner.m_spawnPoints[UnityEngine.Random.Range(0, m_spawner.m_spawnPoints.Count)].position;
            }
            else
            {
                pos = CDMMain.GetDMModule<CDMBrushGraph>().GetPositionToSpawn();
            }

            return pos;
        }
    }
    #endregion

    /// <summary>
    /// Squad*[SquadInfo]
    /// </summary>
    private List<CDMSquad> m_squads;

    /// <summary>
    /// SpawnSquad spends one per squad and EndSpawning one per paid wave; new squads and
    /// reinforcements both wait while none remain.
    /// </summary>
    [SerializeField]
    private int m_squadTickets;
    /// <summary>
    /// FillFreeSlots spends one for each special it places, and it tries specials only while this
    /// is above zero.
    /// </summary>
    [SerializeField]
    private int m_specialsTickets;

    public bool m_cameraRestricted = true;

    private List<Transform> m_spawnPoints = new List<Transform>();

    private void Start()
    {
        m_squads = new List<CDMSquad>();
        m_squadNumber = 0;
        m_spawnActualTime = 0f;
    }
    #endregion

    #region UnityCallBacks
    // Update is called once per frame
    void Update()
    {
        if (CNetwork.IsServer() == false)
        {
            return;
        }

        // Walks backwards because Tick can call RemoveSquad and shrink the list; null entries are
        // removed as well.
        for (int i = m_squads.Count - 1; i >= 0; i--)
        {
            if (m_squads[i] != null)
            {
                m_squads[i].Tick();
            }
            else
            {
                RemoveSquad(m_squads[i]);
            }
        }

        if (m_spawning && m_squadTickets > 0)
        {
            // The timer keeps running while the squad cap is reached, so a new squad opens on the
            // frame a place frees up if the timer has already run out.
            m_spawnActualTime -= Time.deltaTime;

            if (m_squadNumber < m_maxSquads)
            {
                if (m_spawnActualTime <= 0)
                {
                    m_spawnActualTime = m_squadSpawnTime;
                    SpawnSquad();
                }
            }
        }
    }
    #endregion

    #region PublicMethods
    /// <summary>
    /// Adding 1 to m_squadSlotsMax lets the max itself be drawn, so bounds of 4 and 6 give 4, 5 or
    /// 6 slots.
    /// </summary>
    private void SpawnSquad()
    {
        if (CNetwork.IsServer() == false)
        {
            return;
        }

        m_squads.Add(new CDMSquadSpawner.CDMSquad(this, Vector3.zero, ESpawnOrigin.SQUAD, UnityEngine.Random.Range(m_squadSlotsMin, m_squadSlotsMax + 1), m_squadReinforcementTime, m_specialChance, false));
        m_squadNumber++;
    
        m_squadTickets--;
    }

    /// <summary>
    /// Outsourced squads were never counted in m_squadNumber, so only the other squads lower it.
    /// </summary>
    private void RemoveSquad(CDMSquad squad)
    {
        if (squad != null && squad.IsOutsourced() == false)
        {
            m_squadNumber--;
        }

        m_squads.Remove(squad);
    }

    public void UpdateValues(float p_squadSpawnTime, float p_squadReinforcementTime, int p_squadSlotsMin, int p_squadSlotsMax,
                                int p_maxSquads)
    {
        m_squadSpawnTime = p_squadSpawnTime;
        m_squadReinforcementTime = p_squadReinforcementTime;
        m_squadSlotsMin = p_squadSlotsMin;
        m_squadSlotsMax = p_squadSlotsMax;
        m_maxSquads = p_maxSquads;
    }

    /**
     * Don't call this because i doesn't add the creep.
     */
    public CDMSquad TurnIntoSquad(List<GameObject> monsters, ESpawnOrigin origin, int slots, float specialChance, float reinforceCooldown)
    {
        // The squad isn't added to m_squads, so this spawner's Update never ticks it.
        CDMSquad squad = new CDMSquad(
                                                this, 
                                                Vector3.zero, 
                                                origin,
                                                slots, 
                                                reinforceCooldown, 
                                                specialChance,
                                                true
                                                );

        return squad;
    }

    public CDMSquad OutsourceSquad(ESpawnOrigin origin)
    {
        return OutsourceSquad(origin, UnityEngine.Random.Range(m_squadSlotsMin, m_squadSlotsMax + 1),
                                                m_squadReinforcementTime, m_specialChance);
    }

    /// <summary>
    /// Returns null off the server; on the server the squad joins m_squads and gets ticked without
    /// counting toward m_maxSquads.
    /// </summary>
    public CDMSquad OutsourceSquad(ESpawnOrigin origin, int slots, float reinforceCooldown, float specialChance)
    {
        if (CNetwork.IsServer() == false)
        {
            return null;
        }

        CDMSquad squad = new CDMSquad(
                                                this,
                                                Vector3.zero,
                                                origin,
                                                slots,
                                                reinforceCooldown,
                                                specialChance,
                                                true);
        m_squads.Add(squad);

        return squad;
    }

    public Transform[] GetSpawnPoints()
    {
        return m_spawnPoints.ToArray();
    }

    /// <summary>
    /// GetComponentsInChildren includes the root's own Transform, which is removed so that only the
    /// children serve as points.
    /// </summary>
    public void SetSpawnPoints(GameObject spawnPoints)
    {
        List<Transform> points = new List<Transform>(spawnPoints.GetComponentsInChildren<Transform>());
        if (points.Contains(spawnPoints.transform))
        {
            points.Remove(spawnPoints.transform);
        }
        SetSpawnPoints(points.ToArray());
    }
    public void SetSpawnPoints(Transform[] spawnPoints)
    {
        m_spawnPoints.Clear();
        m_spawnPoints.AddRange(spawnPoints);
    }

    public void SetSpecialsTickets(int val)
    {
        m_specialsTickets = val;
    }

    public void ChangeSpecialsTickets(int val)
    {
        m_specialsTickets += val;
    }

    public int GetSpecialsTickets()
    {
        return m_specialsTickets;
    }
    public void ChangeSpawnTickets(int val)
    {
        m_squadTickets += val;
    }

    public void SetSpawnTickets(int val)
    {
        m_squadTickets = val;
    }

    public int GetSpawnTickets()
    {
        return m_squadTickets;
    }

    public void ResetCooldown()
    {
        m_spawnActualTime = 0;
    }

    public int GetSquadCount()
    {
        return m_squadNumber;
    }
    #endregion
}
