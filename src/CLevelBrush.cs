/*
 * Populates one level room on the server. Awake gathers the idle, spawner and barrel brushes among
 * the children and discards those that lie mostly off the floor. The first Activate registers the
 * room's adjacent and back brushes with the brush graph. It then runs ActivateForPlacement on the
 * listed brushes and on itself, which places barrels, idle creeps, spawners and sheep once per
 * brush. Counts and chances come from per-room-type tables, mostly CGlobalDesignVariables
 * constants, and Random picks values within their ranges.
 */
using UnityEngine;
using System.Collections.Generic;

public class CLevelBrush : CCriticalComponent
{
    public ERoomType m_roomType;

    /// <summary>
    /// Handed to CDMBrushGraph.SetSpawnBrushs together with m_backBrushes on every Activate call.
    /// </summary>
    public CLevelBrush[] m_spawnAdjacentBrushes;
    public CLevelBrush[] m_backBrushes;

    /// <summary>
    /// Brushes populated alongside this one on its first Activate; their own guard keeps each of
    /// them from being populated twice.
    /// </summary>
    public CLevelBrush[] m_toActivateBrushes;

    /// <summary>
    /// When set, the first Activate increments the DM brain's holy-shit count.
    /// </summary>
    public bool m_markedForHolyShit = false;

    private CPCGLevelCell m_pcgCell;

    /// <summary>
    /// Reused buffer that CalculateIdles fills and PlaceIdles splits across the idle brushes.
    /// </summary>
    private List<GameObject> m_idles;

    private CIdleBrush[] m_idleBrushes;
    private CSpawnerBrush[] m_spawnerBrushes;
    private CBarrelBrush[] m_barrelBrushes;

    /// <summary>
    /// Set by Activate after its first call; it separates the full first activation from later
    /// re-registrations.
    /// </summary>
    private bool m_hasBeenActivated = false;
    /// <summary>
    /// Set by ActivateForPlacement; it blocks a second population whether the call came from this
    /// brush or from another brush's list.
    /// </summary>
    private bool m_activated = false;

    private void Awake()
    {
        m_idleBrushes = this.GetComponentsInChildren<CIdleBrush>();
        m_spawnerBrushes = this.GetComponentsInChildren<CSpawnerBrush>();
        m_barrelBrushes = this.GetComponentsInChildren<CBarrelBrush>();

        // Must run after the three arrays are filled, because it replaces them with filtered
        // copies.
        RemoveDirtyBrushes();

        m_idles = new List<GameObject>();
    }

    private void OnDestroy()
    {
        if (CNetwork.IsServer() && networkView != null)
        {
            CNetwork.ClearRPCBuffer(networkView.viewID);
        }
    }

    public void Activate()
    {
        // Clients return at once, so population runs only on the server.
        if (!CNetwork.IsServer())
            return;

        if (!m_hasBeenActivated)
        {
            CDMMain.GetDMModule<CDMBrushGraph>().SetSpawnBrushs(m_spawnAdjacentBrushes, m_backBrushes);

            // The listed brushes are populated before this one, so their barrels, idles, spawners
            // and sheep are placed first.
            for (int it = 0; it < m_toActivateBrushes.Length; it++)
                m_toActivateBrushes[it].ActivateForPlacement();

            ActivateForPlacement();

            if (m_markedForHolyShit)
                CDMMain.GetDMModule<CDMBrain>().IncrementHolyShitCount();

            // A PCG cell, if one was set through SetPCGCell, is activated only on the first call.
            if (m_pcgCell != null)
                m_pcgCell.Activate();
        }
        else
        {
            // Re-entering a room only re-registers its neighbours as spawn brushes; nothing is
            // placed again.
            CDMMain.GetDMModule<CDMBrushGraph>().SetSpawnBrushs(m_spawnAdjacentBrushes, m_backBrushes);
        }

        m_hasBeenActivated = true;
    }

    public void ActivateForPlacement()
    {
        if (!CNetwork.IsServer())
            return;

        if (m_activated)
            return;

        m_activated = true;

        PlaceBarrels();
        PlaceIdles();
        PlaceSpawners();
        PlaceSheeps();
    }

    /// <summary>
    /// Repopulates monsters without the activation guard; CalculateIdles rebuilds the idle list
    /// on each call.
    /// </summary>
    public void RespawnMonsters()
    {
        // Unlike ActivateForPlacement, this skips barrels and sheep and has no server check of its
        // own.
        PlaceIdles();
        PlaceSpawners();
    }

    private void CalculateIdles()
    {
        // The random encounter size is scaled by the difficulty's idle multiplier and truncated: a
        // SMALL roll of 30 asks for 45 monsters with multiplier 1.5, and for 27 with 0.9.
        int count = (int)(GetEncounterSize(m_roomType) *
            CMatchController.GetInstance().DifficultyObject.MonsterCountIdleMultiplier);
        int total = GetEncounterMin(m_roomType);

        m_idles.Clear();
        m_idles.AddRange(CDMMain.GetDMModule<CDMMain>().GenerateMonsterGroup(count, 0.0f));

        GameObject go = CDMMain.GetDMModule<CDMMain>().GetMinimalCreep();

        // If the generated group is shorter than the room's minimum, it is padded with the minimal
        // creep; a longer group is kept as it is.
        while (m_idles.Count < total)
            m_idles.Add(go);
    }

    private void PlaceIdles()
    {
        // Returns before CalculateIdles, so a room with no usable idle brushes never generates a
        // group.
        if (m_idleBrushes == null || m_idleBrushes.Length <= 0)
        {
            return;
        }

        CalculateIdles();

        List<List<GameObject>> slicesPerIdleBrush = new List<List<GameObject>>();
        float sliceFloat = (float)m_idles.Count / (float)m_idleBrushes.Length;
        // Each brush takes up to sliceCount idles in order, with the count rounded up. With 7
        // idles and 4 brushes, 7/4 = 1.75 gives 2 each, so the brushes receive 2, 2, 2 and 1. With
        // 3 idles and 4 brushes, they receive 1, 1, 1 and 0.
        int sliceCount = Mathf.CeilToInt(sliceFloat);

        int at = 0;
        bool end = false;
        for (int k = 0; k < m_idleBrushes.Length; k++)
        {
            // Every brush gets a list even after the idles run out, so the activation loop below
            // can index slicesPerIdleBrush by brush.
            slicesPerIdleBrush.Add(new List<GameObject>());

            if (end)
                continue;

            for (int j = 0; j < sliceCount; j++)
            {
                if (at >= m_idles.Count)
                {
                    end = true;
                    break;
                }

                slicesPerIdleBrush[k].Add(m_idles[at]);
                at++;
            }
        }

        for (; at < m_idles.Count; at++)
            slicesPerIdleBrush[Random.Range(0, slicesPerIdleBrush.Count)].Add(m_idles[at]);

        // Brushes are activated even with empty lists, and CIdleBrush then spawns nothing.
        for (int i = 0; i < m_idleBrushes.Length; i++)
        {
            m_idleBrushes[i].Activate(slicesPerIdleBrush[i]);
        }
    }

    private void PlaceSpawners()
    {
        if (m_spawnerBrushes == null || m_spawnerBrushes.Length <= 0)
        {
            return;
        }

        int roomMin = GetSpawnerMin(m_roomType);
        int roomMax = GetSpawnerMax(m_roomType);
        // The int overload of Random.Range excludes its maximum, hence the +1: min 1 and max 3
        // give 1, 2 or 3 spawners.
        int toSpawn = Random.Range(roomMin, roomMax + 1);

        List<CSpawnerBrush> spawnersBrushes = new List<CSpawnerBrush>(m_spawnerBrushes);

        // A comparer returning -1, 0 or 1 at random makes the sort order arbitrary, so the
        // activated spawners are a random subset of the brushes.
        spawnersBrushes.Sort(
            delegate(CSpawnerBrush s1, CSpawnerBrush s2)
                {
                    return Random.Range(-1, 2);
                });

        // Capped by the brush count, so a roll above the number of brushes activates them all.
        for (int i = 0; i < m_spawnerBrushes.Length && i < toSpawn; i++)
            spawnersBrushes[i].Activate();
    }

    private void PlaceBarrels()
    {
        if (m_barrelBrushes == null || m_barrelBrushes.Length <= 0)
        {
            return;
        }

        float barrelChance = GetBarrelPercentage(m_roomType);

        // A chance of 0.3 places barrels in about three rooms out of ten; an unknown room type
        // returns 0 and never gets any.
        if (Random.value < barrelChance)
        {
            int groups = GetBarrelGroups(m_roomType);
            // Rolled once per room, so every group in the room shares the same avenger outcome,
            // while each group rolls its own avenger count.
            float avengersChance = Random.value;

            List<CBarrelBrush> barrelBrushes = new List<CBarrelBrush>(m_barrelBrushes);
            // There are never more groups than usable barrel brushes: 3 groups with 2 brushes
            // become 2.
            groups = Mathf.Min(barrelBrushes.Count, groups);

            for (int i = 0; i < groups; i++)
            {
                int barrelMin = GetBarrelMin(m_roomType);
                int barrelMax = GetBarrelMax(m_roomType);
                int barrels = Random.Range(barrelMin, barrelMax + 1);

                int randomBrushIndex = Random.Range(0, barrelBrushes.Count);
                int willAvenge = 0;
                if (avengersChance < CGlobalDesignVariables.K_AVENGER_BARRELS_PERCENTAGE)
                    willAvenge = Random.Range(CGlobalDesignVariables.K_AVENGER_BARRELS_MIN,CGlobalDesignVariables.K_AVENGER_BARRELS_MAX);

                barrelBrushes[randomBrushIndex].Activate(barrels, willAvenge);
                // Removing the chosen brush limits each brush to one group per call.
                barrelBrushes.RemoveAt(randomBrushIndex);
            }
        }
    }


    private void PlaceSheeps()
    {
        float spawnSheep = Random.value;

        if (spawnSheep < GetSheepRate(m_roomType))
        {
            int sheepMin = GetSheepMin(m_roomType);
            int sheepMax = GetSheepMax(m_roomType);
            // Sheep counts include the maximum, as spawner counts do.
            int sheeps = Random.Range(sheepMin, sheepMax + 1);

            for (int i = 0; i < sheeps; i++)
            {
                int iterator = 0;
                Vector3 randomPosition = Vector3.zero;
                // Up to eight tries per sheep to find a floor point. Vector3.zero is read as a
                // failed projection, and a sheep whose tries all fail is skipped.
                do
                {
                    randomPosition = CUnityUtils.GetRandomPositionInObject(transform);
                    randomPosition = CUnityUtils.ProjectOnFloor(randomPosition);

                    iterator++;
                    if (iterator > 7)
                    {
                        break;
                    }
                }

                while (randomPosition == Vector3.zero);

                if (randomPosition != Vector3.zero)
                    CDMMain.GetDMModule<CDMMain>().SpawnSheep(
                        randomPosition,
                        Quaternion.identity,
                        true);
            }
        }
    }

    public void MarkForHolyShit()
    {
        m_markedForHolyShit = true;
    }

    public bool IsHolyShitMarked()
    {
        return m_markedForHolyShit;
    }

    /// <summary>
    /// Filters the three brush arrays, walking each one backwards so RemoveAt does not skip
    /// entries. An emptied list only logs a warning and leaves the room without that kind of
    /// content.
    /// </summary>
    private void RemoveDirtyBrushes()
    {
        List<CSpawnerBrush> spawners = new List<CSpawnerBrush>(m_spawnerBrushes);
        for (int i = spawners.Count - 1; i >= 0; i--)
        {
            if (IsDirtyBrush(spawners[i].transform))
                spawners.RemoveAt(i);
        }

        if (spawners.Count == 0)
            Debug.LogWarning("NO AVAILABLE SPAWNER BRUSHES ON " + gameObject.name);

        m_spawnerBrushes = spawners.ToArray();

        List<CBarrelBrush> barrels = new List<CBarrelBrush>(m_barrelBrushes);
        for (int i = barrels.Count - 1; i >= 0; i--)
            if (IsDirtyBrush(barrels[i].transform))
                barrels.RemoveAt(i);

        if (barrels.Count == 0)
            Debug.LogWarning("NO AVAILABLE BARREL BRUSHES ON " + gameObject.name);

        m_barrelBrushes = barrels.ToArray();

        List<CIdleBrush> idles = new List<CIdleBrush>(m_idleBrushes);
        for (int i = idles.Count - 1; i >= 0; i--)
            if (IsDirtyBrush(idles[i].transform))
                idles.RemoveAt(i);

        if (idles.Count == 0)
            Debug.LogWarning("NO AVAILABLE IDLE BRUSHES ON " + gameObject.name);

        m_idleBrushes = idles.ToArray();
    }

    private bool IsDirtyBrush(Transform brush)
    {
        int count = 0;

        // Samples 50 random points in the brush volume; more than 30 on the floor limit, which is
        // over 60 percent, marks the brush dirty. So 31 hits removes the brush and 30 keeps it.
        for (int i = 0; i < 50; i++)
        {
            bool onLimit;
            CUnityUtils.ProjectOnFloor(CUnityUtils.GetRandomPositionInObject(brush.transform), out onLimit);
            if (onLimit)
            {
                count++;
            }
        }

        if (count > 30)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Spawner counts per room type come from design constants. A type outside the five listed
    /// yields 0, and with min and max both 0 no spawner is activated.
    /// </summary>
    private int GetSpawnerMin(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_SPAWNER_COUNT_MIN;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_SPAWNER_COUNT_MIN;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_SPAWNER_COUNT_MIN;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_SPAWNER_COUNT_MIN;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_SPAWNER_COUNT_MIN;

            default:
                return 0;
        }
    }

    private int GetSpawnerMax(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_SPAWNER_COUNT_MAX;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_SPAWNER_COUNT_MAX;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_SPAWNER_COUNT_MAX;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_SPAWNER_COUNT_MAX;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_SPAWNER_COUNT_MAX;

            default:
                return 0;
        }
    }

    private float GetBarrelPercentage(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_BARREL_PERCENTAGE;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_BARREL_PERCENTAGE;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_BARREL_PERCENTAGE;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_BARREL_PERCENTAGE;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_BARREL_PERCENTAGE;

            default:
                return 0.0f;
        }
    }

    /// <summary>
    /// The upper bound is exclusive, so a groups maximum of 4 yields 1 to 3 groups; the default of
    /// 0 keeps the loop in PlaceBarrels from running.
    /// </summary>
    private int GetBarrelGroups(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return Random.Range(1, CGlobalDesignVariables.K_IDLE_SMALL_BARREL_GROUPS_MAX);

            case ERoomType.MEDIUM:
                return Random.Range(1, CGlobalDesignVariables.K_IDLE_MEDIUM_BARREL_GROUPS_MAX);

            case ERoomType.BIG:
                return Random.Range(1, CGlobalDesignVariables.K_IDLE_BIG_BARREL_GROUPS_MAX);

            case ERoomType.LOWKEY:
                return Random.Range(1, CGlobalDesignVariables.K_IDLE_LOWKEY_BARREL_GROUPS_MAX);

            case ERoomType.HIGHKEY:
                return Random.Range(1, CGlobalDesignVariables.K_IDLE_HIGHKEY_BARREL_GROUPS_MAX);

            default:
                return 0;
        }
    }

    private int GetBarrelMin(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_BARREL_COUNT_MIN;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_BARREL_COUNT_MIN;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_BARREL_COUNT_MIN;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_BARREL_COUNT_MIN;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_BARREL_COUNT_MIN;

            default:
                return 0;
        }
    }

    private int GetBarrelMax(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_BARREL_COUNT_MAX;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_BARREL_COUNT_MAX;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_BARREL_COUNT_MAX;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_BARREL_COUNT_MAX;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_BARREL_COUNT_MAX;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Hard-coded ranges with exclusive upper bounds: SMALL 20 to 35, MEDIUM 35 to 50, BIG and
    /// HIGHKEY 40 to 60, LOWKEY 15 to 20.
    /// </summary>
    private int GetEncounterSize(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return Random.Range(20, 36);

            case ERoomType.MEDIUM:
                return Random.Range(35, 51);

            case ERoomType.BIG:
                return Random.Range(40, 61);

            case ERoomType.LOWKEY:
                return Random.Range(15, 21);

            case ERoomType.HIGHKEY:
                return Random.Range(40, 61);

            default:
                return 0;
        }
    }

    /// <summary>
    /// CalculateIdles applies this floor after generation; unknown types get 0 and so no padding.
    /// </summary>
    private int GetEncounterMin(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_MONSTER_COUNT_MIN;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_MONSTER_COUNT_MIN;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_MONSTER_COUNT_MIN;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_MONSTER_COUNT_MIN;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_MONSTER_COUNT_MIN;

            default:
                return 0;
        }
    }

    /// <summary>
    /// PlaceSheeps compares this against Random.value, so it acts as a probability.
    /// </summary>
    private float GetSheepRate(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_SHEEP_CHANCE;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_SHEEP_CHANCE;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_SHEEP_CHANCE;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_SHEEP_CHANCE;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_SHEEP_CHANCE;

            default:
                return 0;
        }
    }

    private int GetSheepMin(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_SHEEP_COUNT_MIN;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_SHEEP_COUNT_MIN;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_SHEEP_COUNT_MIN;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_SHEEP_COUNT_MIN;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_SHEEP_COUNT_MIN;

            default:
                return 0;
        }
    }

    private int GetSheepMax(ERoomType type)
    {
        switch (type)
        {
            case ERoomType.SMALL:
                return CGlobalDesignVariables.K_IDLE_SMALL_SHEEP_COUNT_MAX;

            case ERoomType.MEDIUM:
                return CGlobalDesignVariables.K_IDLE_MEDIUM_SHEEP_COUNT_MAX;

            case ERoomType.BIG:
                return CGlobalDesignVariables.K_IDLE_BIG_SHEEP_COUNT_MAX;

            case ERoomType.LOWKEY:
                return CGlobalDesignVariables.K_IDLE_LOWKEY_SHEEP_COUNT_MAX;

            case ERoomType.HIGHKEY:
                return CGlobalDesignVariables.K_IDLE_HIGHKEY_SHEEP_COUNT_MAX;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Unlike RemoveDirtyBrushes, this tests only each brush's own position, once, and returns a
    /// new array without changing m_spawnerBrushes.
    /// </summary>
    public CSpawnerBrush[] GetValidSpawnerBrushes()
    {
        List<CSpawnerBrush> valids = new List<CSpawnerBrush>();
        valids.AddRange(m_spawnerBrushes);

        for (int i = valids.Count - 1; i >= 0; i--)
        {
            bool onLimit = false;

            CUnityUtils.ProjectOnFloor(valids[i].transform.position, out onLimit);

            if (onLimit)
                valids.RemoveAt(i);
        }

        return valids.ToArray();
    }

    /// <summary>
    /// The cell is activated on this brush's first Activate, so it must be set before then to take
    /// effect.
    /// </summary>
    public void SetPCGCell( CPCGLevelCell cell )
    {
        m_pcgCell = cell;
    }

    public override string ToString()
    {
        return "BRUSH of TYPE [" + m_roomType + "]";
    }

    /// <summary>
    /// Drawn in the brush's local space, so the unit cube shows the brush's scaled volume.
    /// </summary>
    void OnDrawGizmosSelected()
    {	
		Gizmos.color = CGlobalDesignVariables.K_LEVEL_BRUSH_COLOR;
		Gizmos.matrix = transform.localToWorldMatrix;
		Gizmos.DrawCube(Vector3.zero, new Vector3(1, 1, 1));
		Gizmos.DrawWireCube(Vector3.zero, new Vector3(1, 1, 1));
    }

    void OnDrawGizmos() {

    }
}
