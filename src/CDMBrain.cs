/*
 * Decides level pacing and timed danger events. The pacing half gives each level brush a room type
 * through a depth-first walk over the brush graph. It then marks some brushes as danger triggers
 * and deactivates surplus chests, with counts drawn from the weight tables in CurrentBalance. The
 * event half queues requests through IncrementHolyShitCount, and Update starts one through a
 * weighted pick among the horde, elite and mini-boss spawners once the cooldown, ride and
 * running-event checks pass. FinishHolyShit must be called to end the event and restart the
 * cooldown.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Serializable pair of weight tables: index i of each array is the weight for drawing a count of
/// i, as PlaceDangerTriggers and PutChests read them.
/// </summary>
[System.Serializable]
public class CDMBrainBalance
{
    [SerializeField]
    int[] m_holyShitCountWeights;

    [SerializeField]
    int[] m_chestCountWeights;

    /// <summary>
    /// Assigns the other balance's array references, so both objects share the same arrays.
    /// </summary>
    public CDMBrainBalance(CDMBrainBalance data)
    {
        m_holyShitCountWeights = data.HolyShitCountWeights;
        m_chestCountWeights = data.ChestCountWeights;
    }

    public CDMBrainBalance(CDMBrainBalanceData data)
    {
        m_holyShitCountWeights = data.m_holyShitCountWeights;
        m_chestCountWeights = data.m_chestCountWeights;
    }

    public int[] ChestCountWeights
    {
        get
        {
            return m_chestCountWeights;
        }
    }

    public int[] HolyShitCountWeights
    {
        get
        {
            return m_holyShitCountWeights;
        }
    }
}

public class CDMBrain : CDMModule
{
    public CDMBrainBalance m_baseBalance;
    /// <summary>
    /// Takes precedence over m_baseBalance in CurrentBalance when assigned.
    /// </summary>
    public CDMBrainBalanceData m_overrideBalance;

    CDMBrainBalance m_currentBalance;
    GameObject m_chestGameObject;


    /// <summary>
    /// Pending danger events queued by IncrementHolyShitCount; each successful start consumes one.
    /// </summary>
    int m_holyShitCount = 0;
    bool m_holyShitOn = false;
    /// <summary>
    /// Set once the mini-boss spawner has been picked, which removes it from every later pick by
    /// this component.
    /// </summary>
    bool m_miniBossWasted = false;
    /// <summary>
    /// Counts down every frame and starts at 0, so the first event has no cooldown.
    /// </summary>
    float m_timer;
    public float m_cooldown = 10f;

    public int m_hordeWeight;
    public int m_eliteWeight;
    public int m_miniBossWeight;
    List<IGenerateHolyShit> m_generators = new List<IGenerateHolyShit>();

    /// <summary>
    /// Order matters: GenerateHolyShitMoment accumulates weights in this list order, horde then
    /// elite then mini-boss.
    /// </summary>
    void Start()
    {
        m_generators.Add(GetComponent<CDMHordeSpawner>());
        m_generators.Add(GetComponent<CDMEliteSpawner>());
        m_generators.Add(GetComponent<CDMMiniBossSpawner>());
    }

    void Update()
    {
        m_timer -= Time.deltaTime;
        if (CanPutToFuck())
        {
            GenerateHolyShitMoment();
        }
    }

    #region PUBLIC METHODS
    /// <summary>
    /// Built on first read and cached, so later changes to either source are not seen.
    /// </summary>
    public CDMBrainBalance CurrentBalance
    {
        get
        {
            if (m_currentBalance == null)
            {
                if (m_overrideBalance)
                {
                    m_currentBalance = new CDMBrainBalance(m_overrideBalance);
                }
                else
                {
                    m_currentBalance = new CDMBrainBalance(m_baseBalance);
                }
            }
            return m_currentBalance;
        }
    }

    /// <summary>
    /// Room types come first, then danger marks, then chests; chests are placed only if
    /// RunChestPlacement stored a chest object earlier.
    /// </summary>
    public void RunPacing()
    {
        MakeBrushPacing();
        PlaceDangerTriggers();
        PutChests();
    }

    public void RunRoomSizePacing()
    {
        MakeBrushPacing();
    }

    /// <summary>
    /// A null argument keeps the previously stored chest object; with none stored, PutChests does
    /// nothing.
    /// </summary>
    public void RunChestPlacement(GameObject chestObject)
    {
        if (chestObject)
        {
            m_chestGameObject = chestObject;
        }
        PutChests();
    }

    /// <summary>
    /// Clears every danger mark before placing new ones, so repeated runs do not pile up marks.
    /// </summary>
    public void RunDangerPlacement()
    {
        ClearDangerTriggers();
        PlaceDangerTriggers();
    }
    #endregion


    #region PRIVATE METHODS

    /// <summary>
    /// Starts one depth-first walk from each unvisited brush, so disconnected parts of the graph
    /// also get a room type; the running balance n carries over from one walk to the next.
    /// </summary>
    void MakeBrushPacing()
    {
        CLevelBrush[] lb = CDMMain.GetDMModule<CDMBrushGraph>().GetBrushs();
        if (lb.Length <= 0)
        {
            return;
        }

        Dictionary<CLevelBrush, bool> mark = new Dictionary<CLevelBrush, bool>();
        for (int i = 0; i < lb.Length; i++)
        {
            mark.Add(lb[i], false);
        }
        int n = 0;
        for (int i = 0; i < lb.Length; i++)
        {
            if (!mark[lb[i]])
            {
                n = DFSPacing(lb[i], n, mark);
            }
        }
    }

    /// <summary>
    /// Picks this brush's room type by weighted roll for the current n and adjusts n by the result
    /// (LOWKEY -2, SMALL -1, MEDIUM 0, BIG +1, HIGHKEY +2). It then recurses into unvisited
    /// neighbours with that n. Neighbours' adjustments do not flow back, so the return value holds
    /// only this brush's change. Every brush in m_toActivateBrushes must be a key in mark, or the
    /// lookup throws.
    /// </summary>
    int DFSPacing(CLevelBrush brush, int actualN, Dictionary<CLevelBrush, bool> mark)
    {
        float value = Random.value;
        int n = actualN;
        float[] chances;
        if(CGameDirector.GetInstance().IsDMMode())
            chances = DMChangePercArray(n);
        else
            chances = ChangePercArray(n);
        float total = 0;
        for (int i = 0; i < chances.Length; i++)
        {
            total += chances[i];
        }
        float acumulated = 0;
        for (int i = 0; i < chances.Length; i++)
        {
            acumulated += chances[i];
            // The first bucket whose normalised cumulative weight reaches the roll wins. Example
            // with ChangePercArray(0): all five weights are 0.2, so a roll of 0.5 stops at bucket
            // 2 (0.6) and gives BIG.
            if (value <= acumulated / total)
            {
                switch (i)
                {
                    case 0:
                        brush.m_roomType = ERoomType.LOWKEY;
                        n -= 2;
                        break;
                    case 1:
                        brush.m_roomType = ERoomType.SMALL;
                        n -= 1;
                        break;
                    case 2:
                        brush.m_roomType = ERoomType.BIG;
                        n += 1;
                        break;
                    case 3:
                        brush.m_roomType = ERoomType.HIGHKEY;
                        n += 2;
                        break;
                    case 4:
                        brush.m_roomType = ERoomType.MEDIUM;
                        break;
                }
                break;
            }
        }

        mark[brush] = true;
        CLevelBrush[] adj = brush.m_toActivateBrushes;

        for (int i = 0; i < adj.Length; i++)
        {
            if (!mark[adj[i]])
            {
                DFSPacing(adj[i], n, mark);
            }
        }
        return n;
    }

    /// <summary>
    /// Has no LOWKEY or HIGHKEY; SMALL grows and BIG shrinks as n rises, which pulls n back toward
    /// zero. Example n=1: SMALL 0.663, BIG clamped to 0, MEDIUM 0.33, so the brush becomes SMALL or
    /// MEDIUM.
    /// </summary>
    float[] DMChangePercArray(int n)
    {
        float[] chances = new float[5];
        chances[0] = 0;
        chances[1] = Mathf.Min(Mathf.Max((float)n / 3 + .33f, 0), 1);
        chances[2] = Mathf.Min(Mathf.Max((float)-n / 3 + .33f, 0), 1);
        chances[3] = 0;
        chances[4] = .33f;
        return chances;
    }

    /// <summary>
    /// Each weight is clamped to [0,1], and positive n favours the types that lower n. Example n=2:
    /// LOWKEY 0.3, SMALL 0.4, BIG 0, HIGHKEY 0.1, MEDIUM 0.2.
    /// </summary>
    float[] ChangePercArray(int n)
    {
        float[] chances = new float[5];
        chances[0] = Mathf.Min(Mathf.Max((float)n / 20 + .2f, 0), 1); //LOW KEY
        chances[1] = Mathf.Min(Mathf.Max((float)n / 10 + .2f, 0), 1);   //SMALL
        chances[2] = Mathf.Min(Mathf.Max((float)-n / 10 + .2f, 0), 1); //BIG
        chances[3] = Mathf.Min(Mathf.Max((float)-n / 20 + .2f, 0), 1); //HIGH KEY
        chances[4] = 0.2f;   //MEDIO
        return chances;
    }

    void ClearDangerTriggers()
    {
        CLevelBrush[] lb = CDMMain.GetDMModule<CDMBrushGraph>().GetBrushs();
        if (lb.Length == 0)
        {
            return;
        }
        for (int i = 0; i < lb.Length; i++)
        {
            lb[i].m_markedForHolyShit = false;
        }
    }

    void PlaceDangerTriggers()
    {
        CLevelBrush[] lb = CDMMain.GetDMModule<CDMBrushGraph>().GetBrushs();
        if (lb.Length == 0)
        {
            return;
        }
        List<CLevelBrush> newLb = new List<CLevelBrush>();

        for (int i = 0; i < lb.Length; i++)
        {
            // Brushes whose name contains '#' are never candidates for danger marks.
            if(lb[i].gameObject.name.LastIndexOf("#") == -1)
            {
                newLb.Add(lb[i]);
            }
        }

        if(newLb.Count == 0)
        {
            return;
        }


        int countTotal = 0;
        for (int i = 0; i < CurrentBalance.HolyShitCountWeights.Length; i++)
        {
            countTotal += CurrentBalance.HolyShitCountWeights[i];
        }
        // Draws a count by weight, where the index is the count. Example weights {1,2,1}, total 4:
        // a roll of 0.6 passes 0.25 and stops at 0.75, so one brush is marked.
        float placeLoheness = Random.value;
        int acum = 0;
        int holyShitsN = 0;
        for (int i = 0; i < CurrentBalance.HolyShitCountWeights.Length; i++)
        {
            acum += CurrentBalance.HolyShitCountWeights[i];
            if (placeLoheness < (float)acum / (float)countTotal)
            {
                holyShitsN = i;
                break;
            }
        }

        // Marks nothing at all rather than fewer brushes than the drawn count.
        if (newLb.Count < holyShitsN)
        {
            return;
        }

        // With fewer than 8 candidates, the first holyShitsN entries of a random permutation get
        // the flag set directly, with no spacing check and without MarkForHolyShit.
        if (newLb.Count < 8)
        {
            int[] p2 = CCriticalMath.BasicPermutation(newLb.Count);
            for (int i = 0; i < holyShitsN; i++)
            {
                newLb[p2[i]].m_markedForHolyShit = true;
            }
        }
        else
        {
            int[] p2 = CCriticalMath.BasicPermutation(newLb.Count);
            bool finished = false;
            // Redraws the permutation until no three consecutive picks, wrapping around, move 1 or
            // 2 list positions on both steps. For example 3,4,6 is rejected and 3,4,8 is kept.
            while (!finished)
            {
                finished = true;
                p2 = CCriticalMath.BasicPermutation(newLb.Count);
                for (int i = 0; i < holyShitsN; i++)
                {
                    if (Mathf.Abs(p2[i] - p2[(i + 1) % holyShitsN]) == 1 &&
                    Mathf.Abs(p2[(i + 1) % holyShitsN] - p2[(i + 2) % holyShitsN]) == 1)
                    {
                        finished = false;
                    }
                    else
                    {

                    }
                }
                for (int i = 0; i < holyShitsN; i++)
                {
                    if (Mathf.Abs(p2[i] - p2[(i + 1) % holyShitsN]) == 2 &&
                    Mathf.Abs(p2[(i + 1) % holyShitsN] - p2[(i + 2) % holyShitsN]) == 2)
                    {
                        finished = false;
                    }
                    else
                    {

                    }
                }
                for (int i = 0; i < holyShitsN; i++)
                {
                    if (Mathf.Abs(p2[i] - p2[(i + 1) % holyShitsN]) == 1 &&
                    Mathf.Abs(p2[(i + 1) % holyShitsN] - p2[(i + 2) % holyShitsN]) == 2)
                    {
                        finished = false;
                    }
                    else
                    {

                    }
                }
                for (int i = 0; i < holyShitsN; i++)
                {
                    if (Mathf.Abs(p2[i] - p2[(i + 1) % holyShitsN]) == 2 &&
                    Mathf.Abs(p2[(i + 1) % holyShitsN] - p2[(i + 2) % holyShitsN]) == 1)
                    {
                        finished = false;
                    }
                    else
                    {

                    }
                }
            }

            for (int i = 0; i < holyShitsN; i++)
            {
                newLb[p2[i]].MarkForHolyShit();
            }
        }
    }

    /// <summary>
    /// The chests are the children of m_chestGameObject; the drawn count decides how many stay
    /// active.
    /// </summary>
    void PutChests()
    {
        if (!m_chestGameObject)
        {
            return;
        }

        int countTotal = 0;
        for (int i = 0; i < CurrentBalance.ChestCountWeights.Length; i++)
        {
            countTotal += CurrentBalance.ChestCountWeights[i];
        }
        float placeLoheness = Random.value;
        int acum = 0;
        int chestsN = 0;
        for (int i = 0; i < CurrentBalance.ChestCountWeights.Length; i++)
        {
            acum += CurrentBalance.ChestCountWeights[i];
            if (placeLoheness < (float)acum / (float)countTotal)
            {
                chestsN = i;
                break;
            }
        }

        List<Transform> chestsTransforms = new List<Transform>();
        for (int i = 0; i < m_chestGameObject.transform.GetChildCount(); i++)
        {
            chestsTransforms.Add(m_chestGameObject.transform.GetChild(i));
        }

        //Raycast check for walls
        for (int i = chestsTransforms.Count - 1; i >= 0; i--)
        {
            // A chest whose forward ray hits a wall layer within 0.1 units counts as embedded: it
            // is deactivated, logged and removed from the list. Walking backwards keeps RemoveAt
            // from shifting entries not yet visited.
            bool inRoad = Physics.Raycast(chestsTransforms[i].transform.position, chestsTransforms[i].transform.forward, 0.1f,CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());

            if (inRoad)
            {
                CChestActor aux = chestsTransforms[i].gameObject.GetComponent<CChestActor>();
                if (aux)
                {
                    aux.DeactivateChest();
                }
                Debug.LogWarning("Chest Inside Wall at " + chestsTransforms[i].transform.position);
                chestsTransforms.RemoveAt(i);
            }
        }

        // Children are visited in random order and those from position chestsN onward are
        // deactivated, so at most chestsN stay active. Children without CChestActor still use up a
        // position. Example: 5 valid chests and chestsN 2 leave 2 random chests active.
        int[] p = CCriticalMath.BasicPermutation(chestsTransforms.Count);
        for (int i = 0; i < chestsTransforms.Count; i++)
        {
            CChestActor ch = chestsTransforms[p[i]].gameObject.GetComponent<CChestActor>();
            if (ch == null)
            {
                continue;
            }
            if (i >= chestsN)
            {
                ch.DeactivateChest();
            }
        }
    }
    #endregion

    #region HOLY SHIT
    public void IncrementHolyShitCount()
    {
        m_holyShitCount++;
    }

    public bool IsHolyShitOn()
    {
        return m_holyShitOn;
    }

    bool IsOnCooldown()
    {
        return m_timer > 0;
    }

    /// <summary>
    /// Every check must pass: cooldown elapsed, no event running, at least one pending and not on a
    /// ride. A failed check just waits for a later frame.
    /// </summary>
    bool CanPutToFuck()
    {
        if (IsOnCooldown())
            return false;
        if (m_holyShitOn)
            return false;
        if (m_holyShitCount <= 0)
            return false;
        if (CGameDirector.GetInstance().IsOnRide())
            return false;
        return true;
    }

    void GenerateHolyShitMoment()
    {
        // Weights are integers, but cumulativeWeight is a float, so the division below is not integer division.
        int sum = m_hordeWeight + m_eliteWeight;

        // The mini-boss weight is added to the total only while the mini-boss is still available,
        // the same condition the loop below uses, so the three shares always fill the total.
        if (!m_miniBossWasted && GetComponent<CDMMiniBossSpawner>().m_miniBossPrefab != null)
            sum += m_miniBossWeight;

        float chance = Random.value;
        float cumulativeWeight = 0;
        bool generated = false;

        // Example weights horde 5, elite 3, mini-boss 2: the sum is 10, and a roll of 0.65 passes
        // 0.5 and stops at 0.8, which picks the elite spawner.
        foreach (IGenerateHolyShit hs in m_generators)
        {
            if(hs is CDMHordeSpawner)
            {
                cumulativeWeight += m_hordeWeight;
                if (chance < (cumulativeWeight / sum))
                {
                    generated = hs.Generate();
                    break;
                }
            } else if (hs is CDMEliteSpawner)
            {
                cumulativeWeight += m_eliteWeight;
                if (chance < (cumulativeWeight / sum))
                {
                    generated = hs.Generate();
                    break;
                }
            } else if(hs is CDMMiniBossSpawner && !m_miniBossWasted && GetComponent<CDMMiniBossSpawner>().m_miniBossPrefab!=null)
            {
                cumulativeWeight += m_miniBossWeight;
                if (chance < (cumulativeWeight / sum))
                {
                    // Marked as used before Generate, so the mini-boss drops out of later picks
                    // even if this call fails.
                    m_miniBossWasted = true;
                    generated = hs.Generate();
                    break;
                }
            }
        }

        // If the chosen generator fails, no state changes and the next frame rolls again.
        if (generated)
        {
            CDataGatherer.GetInstance().StartHolyShit();
            m_holyShitOn = true;
            m_holyShitCount--;
        }
    }

    /// <summary>
    /// Ends the running event and restarts the cooldown, so the next event waits at least
    /// m_cooldown seconds.
    /// </summary>
    public void FinishHolyShit()
    {
        m_timer = m_cooldown;
        m_holyShitOn = false;
        CDataGatherer.GetInstance().EndHolyShit();
    }
    #endregion
}
