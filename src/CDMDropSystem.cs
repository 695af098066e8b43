/*
 * Decides on the server which pickups fall, and spawns them over the network. Start turns the
 * inspector arrays into lookups: a rate table for each drop class, a prefab list for each
 * EDropType, and a state-dependent percentage function for each handled type that has a prefab.
 * Drop rolls every drop type independently and spawns one or more prefabs when the roll passes.
 * The health and super functions look at pickups already in the scene and at the party's life or
 * super charge. They return 0 to block a drop, or a configured modifier to scale its chance.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using Random = UnityEngine.Random;

public class CDMDropSystem : CDMModule
{
    [Serializable]
    public class CDropInfo
    {
        public EDropType m_dropType;
        public float m_rate;
    }

    [Serializable]
    public class CDropTypeInfo
    {
        public EDropClass m_dropClass;
        [SerializeField] public CDropInfo[] m_infos;
        /// <summary>
        /// These multiply m_baseMultiplesMin and m_baseMultiplesMax for this class as integers, so
        /// a 0 turns that bound into 0.
        /// </summary>
        public int m_multiplesMinMultiplier;
        public int m_multiplesMaxMultiplier;

        /// <summary>
        /// Filled in Start from m_infos, keeping only the first entry for each drop type.
        /// </summary>
        public Dictionary<EDropType, CDropInfo>  m_classInfos = new Dictionary<EDropType, CDropInfo>();
    }

    [Serializable]
    public class CDropMultiplierInfo
    {
        public int m_range;
        public float m_multiplier;
    }


    [SerializeField] private CGPDropItem[] m_dropPrefabs;
    public float m_baseSmallHealthRate;
    public float m_baseBigHealthRate;
    public float m_baseSmallCoinRate;
    public float m_baseBigCoinRate;
    public float m_baseBiggerCoinRate;
    public float m_baseHugeCoinRate;
    public float m_baseSuperRate;
    public float m_baseTicketRate;
    public int m_baseMultiplesMin;
    public int m_baseMultiplesMax;
    [SerializeField] CDropTypeInfo[] m_specificInfos;
    /// <summary>
    /// Players whose life is above 0 and at or below this value count as low in both health
    /// functions.
    /// </summary>
    public int m_healthThreshold;
    /// <summary>
    /// Cap on small life drops (power under 30) in the scene; reaching it makes the small health
    /// multiplier 0.
    /// </summary>
    public int m_maxSmallHealthOnScreen;
    public float m_onePlayerUnderSmallHealthModifier;
    public float m_twoPlayerUnderSmallHealthModifier;
    public float m_threePlayerUnderSmallHealthModifier;
    public int m_maxBigHealthOnScreen;
    public float m_onePlayerUnderBigHealthModifier;
    public float m_twoPlayerUnderBigHealthModifier;
    public float m_threePlayerUnderBigHealthModifier;
    /// <summary>
    /// Compared with each living hero's super charge plus the number of super pickups already in
    /// the scene.
    /// </summary>
    public int m_superThreshold;
    public int m_maxSuperOnScreen;
    public float m_onePlayerUnderSuperModifier;
    public float m_twoPlayerUnderSuperModifier;
    public float m_threePlayerUnderSuperModifier;
    public CDropMultiplierInfo[] m_ticket;
    public float m_ticketRemainingMultiplier;

    private Dictionary<EDropType, List<CGPDropItem>> m_dictDropPrefabs = new Dictionary<EDropType, List<CGPDropItem>>();
    private Dictionary<EDropClass, CDropTypeInfo> m_dictInfos = new Dictionary<EDropClass, CDropTypeInfo>();
    /// <summary>
    /// Holds an entry only for types that have a prefab and are among the eight types Start
    /// handles; Drop never spawns a type without an entry.
    /// </summary>
    private Dictionary<EDropType, DDropPercentMultiplier> m_percentMultipliers;

    /// <summary>
    /// Starts at 1 and changes additively through AffectMagicFind.
    /// </summary>
    private float m_magicFind = 1.0f;
    
    private void Start()
    {
        m_dictInfos.Clear();
        foreach (CDropTypeInfo classInfo in m_specificInfos)
        {
            foreach (CDropInfo info in classInfo.m_infos)
            {
                // A duplicate drop type within a class, or a duplicate class, is ignored after the
                // first one.
                if (!classInfo.m_classInfos.ContainsKey(info.m_dropType))
                    classInfo.m_classInfos.Add(info.m_dropType, info);
            }
            if (!m_dictInfos.ContainsKey(classInfo.m_dropClass))
                m_dictInfos.Add(classInfo.m_dropClass, classInfo);
        }

        m_dictDropPrefabs.Clear();

        // Every enum value gets a list, even one with no prefab, so the prefab loop below and Drop
        // can index without a check.
        foreach(EDropType type in Enum.GetValues(typeof(EDropType)))
        {
            m_dictDropPrefabs.Add(type, new List<CGPDropItem>());
        }

        foreach(CGPDropItem itemPrefab in m_dropPrefabs)
        {
            m_dictDropPrefabs[itemPrefab.m_dropType].Add(itemPrefab);
        }

        m_percentMultipliers = new Dictionary<EDropType, DDropPercentMultiplier>();
        for (int i = 0; i < m_dropPrefabs.Length; ++i)
        {
            // Several prefabs can share a type, but each type gets only one function.
            if (m_percentMultipliers.ContainsKey(m_dropPrefabs[i].m_dropType))
                continue;

            if (m_dropPrefabs[i].m_dropType == EDropType.SMALL_HEALTH)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(SmallHealthDropMultiplier));
            else if (m_dropPrefabs[i].m_dropType == EDropType.BIG_HEALTH)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(BigHealthDropMultiplier));
            else if (m_dropPrefabs[i].m_dropType == EDropType.SUPER)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(SuperDropMultiplier));
            else if (m_dropPrefabs[i].m_dropType == EDropType.TICKET)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(TicketDropMultiplier));
            else if (m_dropPrefabs[i].m_dropType == EDropType.SMALL_COIN)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(EconomyDropMultiplier));
            else if (m_dropPrefabs[i].m_dropType == EDropType.BIG_COIN)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(EconomyDropMultiplier));
            else if (m_dropPrefabs[i].m_dropType == EDropType.BIGGER_COIN)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(EconomyDropMultiplier));
            else if (m_dropPrefabs[i].m_dropType == EDropType.HUGE_COIN)
                m_percentMultipliers.Add(m_dropPrefabs[i].m_dropType, new DDropPercentMultiplier(EconomyDropMultiplier));
        }
    }

    public float GetPercentageMultiplier(EDropType index)
    {
        // The dictionary indexer throws KeyNotFoundException for a type with no entry.
        return m_percentMultipliers[index]();
    }

    public GameObject GetDropPrefab(EDropType index)
    {
        // Returns the first prefab of that type, or null if there is none.
        for (int i = 0; i < m_dropPrefabs.Length; ++i)
            if (m_dropPrefabs[i].m_dropType == index)
                return m_dropPrefabs[i].gameObject;
        return null;
    }
    private float SmallHealthDropMultiplier()
    {
        // A sphere of infinite radius at the origin catches every collider on the Drops layer,
        // wherever it lies.
        Collider[] dropsOnScreen = Physics.OverlapSphere(Vector3.zero, float.PositiveInfinity, 1 << LayerMask.NameToLayer("Drops"));
        int count = 0;
        foreach (Collider col in dropsOnScreen)
        {
            CGPDropItem drop = col.GetComponent<CGPDropItem>();
            // Life drops with power below 30 count as small; BigHealthDropMultiplier counts the
            // rest.
            if (drop && drop is CLifeDropItem)
                if ((drop as CLifeDropItem).m_power < 30.0f)
                    ++count;
        }
        // At the cap the result is 0, which makes the product in Drop 0 and stops the drop.
        if (count >= m_maxSmallHealthOnScreen)
            return 0.0f;

        int numberOfPlayersWithLessHealthThanThreshold = 0;
        CGameDirector gameDirector = CGameDirector.GetInstance();
        if (gameDirector)
        {
            CPartySystem partySystem = gameDirector.GetPartySystem();
            if (partySystem)
            {
                Collider[] players = partySystem.GetPlayers();
                for (int i = 0; i < players.Length; ++i)
                {
                    CGPLife life = players[i].GetComponent<CGPLife>();
                    // Players at 0 life are not counted.
                    if (life != null && life.GetLife() <= m_healthThreshold && life.GetLife() > 0)
                        ++numberOfPlayersWithLessHealthThanThreshold;
                }
            }
        }

        // Example: threshold 30 and players at 20, 0 and 50 give a count of 1, so the one-player
        // modifier is used. Zero low players, or more than three, give 1.0.
        if (numberOfPlayersWithLessHealthThanThreshold == 1)
            return m_onePlayerUnderSmallHealthModifier;
        else if (numberOfPlayersWithLessHealthThanThreshold == 2)
            return m_twoPlayerUnderSmallHealthModifier;
        else if (numberOfPlayersWithLessHealthThanThreshold == 3)
            return m_threePlayerUnderSmallHealthModifier;

        return 1.0f;
    }

    private float BigHealthDropMultiplier()
    {
        Collider[] dropsOnScreen = Physics.OverlapSphere(Vector3.zero, float.PositiveInfinity, 1 << LayerMask.NameToLayer("Drops"));
        int count = 0;
        foreach (Collider col in dropsOnScreen)
        {
            CGPDropItem drop = col.GetComponent<CGPDropItem>();
            if (drop && drop is CLifeDropItem)
                if ((drop as CLifeDropItem).m_power >= 30.0f)
                    ++count;
        }
        if (count >= m_maxBigHealthOnScreen)
            return 0.0f;
        

        int numberOfPlayersWithLessHealthThanThreshold = 0;
        CGameDirector gameDirector = CGameDirector.GetInstance();
        if (gameDirector)
        {
            CPartySystem partySystem = gameDirector.GetPartySystem();
            if (partySystem)
            {
                Collider[] players = partySystem.GetPlayers();
                for (int i = 0; i < players.Length; ++i)
                {
                    CGPLife life = players[i].GetComponent<CGPLife>();
                    if (life != null && life.GetLife() <= m_healthThreshold && life.GetLife() > 0)
                        ++numberOfPlayersWithLessHealthThanThreshold;
                }
            }
        }

        if (numberOfPlayersWithLessHealthThanThreshold == 1)
            return m_onePlayerUnderBigHealthModifier;
        else if (numberOfPlayersWithLessHealthThanThreshold == 2)
            return m_twoPlayerUnderBigHealthModifier;
        else if (numberOfPlayersWithLessHealthThanThreshold == 3)
            return m_threePlayerUnderBigHealthModifier;

        return 1.0f;
    }

    private float SuperDropMultiplier()
    {
        Collider[] dropsOnScreen = Physics.OverlapSphere(Vector3.zero, float.PositiveInfinity, 1 << LayerMask.NameToLayer("Drops"));
        int count = 0;
        foreach (Collider col in dropsOnScreen)
        {
            CGPDropItem drop = col.GetComponent<CGPDropItem>();
            if (drop && drop is CSuperDropItem)
                ++count;
        }
        if (count >= m_maxSuperOnScreen)
            return 0.0f;

        int numberOfPlayersWithLessChargeThanThreshold = 0;
        CGameDirector gameDirector = CGameDirector.GetInstance();
        if (gameDirector)
        {
            CPartySystem partySystem = gameDirector.GetPartySystem();
            if (partySystem)
            {
                Collider[] players = partySystem.GetPlayers();
                for (int i = 0; i < players.Length; ++i)
                {
                    CHeroActor actor = players[i].GetComponent<CHeroActor>();
                    // Super pickups already lying out are added to each hero's charge. Example:
                    // charge 40, 2 pickups and threshold 45 gives 42, so that hero counts.
                    if (actor != null && !actor.IsDead() && actor.GetChargeSuper() + count <= m_superThreshold)
                        ++numberOfPlayersWithLessChargeThanThreshold;
                }
            }
        }

        if (numberOfPlayersWithLessChargeThanThreshold == 1)
            return m_onePlayerUnderSuperModifier;
        else if (numberOfPlayersWithLessChargeThanThreshold == 2)
            return m_twoPlayerUnderSuperModifier;
        else if (numberOfPlayersWithLessChargeThanThreshold >= 3)
            return m_threePlayerUnderSuperModifier;

        return 1.0f;
    }

    private float TicketDropMultiplier()
    {
        return 1.0f;
    }

    private float EconomyDropMultiplier()
    {
        return 1.0f;
    }
    
    /// <summary>
    /// Only small coins may spawn several items from one roll.
    /// </summary>
    public bool DropMultiples(EDropType type)
    {
        return type == EDropType.SMALL_COIN;
    }

    public void AffectMagicFind(float val)
    {
        m_magicFind += val;
    }

    float GetMagicFind(EDropType type)
    {
        // Small, big and bigger coins ignore magic find; huge coins and every other type use it.
        switch (type)
        {
            case EDropType.BIG_COIN:
            case EDropType.BIGGER_COIN:
            case EDropType.SMALL_COIN:
                return 1.0f;
            default:
                return m_magicFind;
        }
    }

    float BaseRate(EDropType type)
    {
        switch (type)
        {
            case EDropType.BIG_COIN:
                return m_baseBigCoinRate;
            case EDropType.BIGGER_COIN:
                return m_baseBiggerCoinRate;
            case EDropType.BIG_HEALTH:
                return m_baseBigHealthRate;
            case EDropType.SMALL_COIN:
                return m_baseSmallCoinRate;
            case EDropType.SMALL_HEALTH:
                return m_baseSmallHealthRate;
            case EDropType.SUPER:
                return m_baseSuperRate;
            case EDropType.TICKET:
                return m_baseTicketRate;
            case EDropType.HUGE_COIN:
                return m_baseHugeCoinRate;
            // Any type not listed starts from a base rate of 1.
            default:
                return 1.0f;
        }
    }

    public void Drop(Collider dropArea, EDropClass dc)
    {
        // Offsets the bounds centre by up to the world-space x extent along the area's right axis
        // and the z extent along its forward axis. Example: extents.x of 2 gives up to 2 units
        // either side.
        Vector3 position = dropArea.bounds.center + Random.Range(-1.0f, 1.0f) * dropArea.bounds.extents.x * dropArea.transform.right + Random.Range(-1.0f, 1.0f) * dropArea.bounds.extents.z * dropArea.transform.forward;
        Drop(position, dc);
    }

    public void Drop(Vector3 position, EDropClass dc)
    {
        // Only the server rolls and spawns drops.
        if (!CNetwork.IsServer())
            return;

        // Each type is rolled on its own, so one call can drop several types.
        foreach (EDropType type in Enum.GetValues(typeof(EDropType)))
        {

            if (m_dictDropPrefabs.ContainsKey(type))
            {
                // Final rate = base × difficulty × magic find × class rate × state multiplier. For
                // example, with magic find 1.0, 0.2 × 1.5 × 0.5 × 2.0 = 0.3, which is a 30% chance.
                float rate =  BaseRate(type) * CMatchController.GetInstance().DifficultyObject.GetDificultDropMultiplier(type) * GetMagicFind(type);
                int multiplesMin = m_baseMultiplesMin;
                int multiplesMax = m_baseMultiplesMax;
                if (m_dictInfos.ContainsKey(dc))
                {
                    CDropTypeInfo dropInfo = m_dictInfos[dc];
                    
                    if (dropInfo != null)
                    {
                        if (dropInfo.m_classInfos.ContainsKey(type))
                            rate *= dropInfo.m_classInfos[type].m_rate;

                        // Integer multiplication, so a class can widen, narrow or zero the
                        // multiples range for small coins.
                        multiplesMin *= dropInfo.m_multiplesMinMultiplier;
                        multiplesMax *= dropInfo.m_multiplesMaxMultiplier;
                    }
                }

                
                DDropPercentMultiplier percentage;
                if(m_percentMultipliers.TryGetValue(type, out percentage))
                {
                    // Random.value lies between 0 and 1, so a product of 1 or more always drops.
                    if(rate * percentage() >= Random.value)
                    {
                        List<CGPDropItem> prefabs = m_dictDropPrefabs[type];
                        if (prefabs.Count > 0)
                        {
                            int numberOfDrops = 1;
                            if (DropMultiples(type))
                            {
                                // Integer Random.Range excludes its upper bound, hence the +1, and
                                // a reversed range is swapped. Example: min 2 and max 4 spawns 2
                                // to 4 items.
                                if (multiplesMin <= multiplesMax)
                                    numberOfDrops = Random.Range(multiplesMin, multiplesMax + 1);
                                else
                                    numberOfDrops = Random.Range(multiplesMax, multiplesMin + 1);
                            }
                            for (int i = 0; i < numberOfDrops; ++i)
                            {
                                // Every item in a batch lands at the same projected point, each
                                // with its own randomly chosen prefab.
                                Vector3 spawnPos = CUnityUtils.ProjectOnFloor(position);
                                int item = Random.Range(0, prefabs.Count);
                                DropFx(spawnPos, type);
                                CNetwork.Instantiate(prefabs[item].gameObject, spawnPos, Quaternion.identity);
                            }
                        }
                    }                    
                }
            }
        }
    }

    void DropFx(Vector3 spawnPos, EDropType type)
    {      
        // Plays the same effect for every drop type.
        CFxManager.StaticPlay("Others/Drops/GenericGoldDrop",spawnPos);
    }
}
