/*
 * Enemy spawner that, on the owning peer, runs a small state machine to release monster groups
 * toward the players and tracks them against a budget. It becomes active once the born event
 * arrives. It counts a timer down while its living children cost less than a minimum, raises a
 * spawn warning, then requests a group worth the remaining budget. Dead or destroyed children are
 * refunded one per frame, and the state machine pauses while no living player is within the
 * shutdown distance. Buffs change armor, healing, mana gain and turret state, and are synchronized
 * through Serialize and Deserialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CSpawnerActor : CActor
{
    private enum EStates
    {
        UNACTIVE = 0,
        LOADING,
        SPAWN_WARNING,
        SPAWNING
    }

    public enum EBuffs
    {
        ARMORED,
        AUTO_HEAL,
        MANA_GENERATOR,
        GUNS,
    }

    /// <summary>
    /// Record of one spawned monster: its object and its concrete actor type, the type being what
    /// ClearCreeps uses to look up the spawn cost to refund.
    /// </summary>
    public class CSpawnerReg
    {
        public GameObject m_go;
        public Type m_actorType;

        public CSpawnerReg(GameObject go, Type type)
        {
            m_go = go;
            m_actorType = type;
        }
    }

    /// <summary>
    /// Countdown used in LOADING; it starts at zero, so the first spawn begins as soon as the
    /// budget condition holds.
    /// </summary>
    private float m_spawnCurrentTimer;
    private bool m_born = false;
    public float m_spawnDistance;
    public float m_shutdownDistance = 50.0f;
    public float m_spawnRadius = 5.0f;
    public float m_facePlayerspeed = 5.0f; 
    /// <summary>
    /// Upper bound on the total cost of living children, scaled once in Awake by the difficulty
    /// multiplier.
    /// </summary>
    public int m_spawnBudget;
    /// <summary>
    /// The LOADING timer only runs while the current budget is below this value.
    /// </summary>
    public int m_minBudgetToSpawn;
    public float m_armorBuff = 0.5f;
    private List<CSpawnerReg> m_actualChilds = new List<CSpawnerReg>();
    /// <summary>
    /// Sum of the spawn costs of living children; set to the full budget after each spawn and
    /// reduced in ClearCreeps.
    /// </summary>
    private int m_currentBudget;
    private HashSet<EBuffs> m_buffs = new HashSet<EBuffs>();
    public float m_spawnActivationTime;
    public int m_spawnActivationFrame;
    private GUIEdgeTracking m_edgeTracking;
    private EStates m_state;
    private IRulesSemaphore m_allSemaphore;

    public CSpawnerActor()
    {
    }

    /// <summary>
    /// Setup below runs only on the owning peer. The cast truncates the scaled budget: 7 with
    /// multiplier 1.5 gives 10.5, stored as 10.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        if (CNetwork.IsMine(this))
        {
            CFxManager.StaticPlay("Enemies/Spawner/Taunt", this.gameObject);
            this.m_state = EStates.UNACTIVE;
            m_spawnCurrentTimer = 0;
            m_spawnBudget = (int)(m_spawnBudget * CMatchController.GetInstance().DifficultyObject.MonsterCountSpawnerMultiplier);
            GetComponent<CGPLife>().MultiplyMaxLife(CMatchController.GetInstance().DifficultyObject.SpawnerHpMultiplier);
            m_edgeTracking = GetComponent<GUIEdgeTracking>();
            EventEngine.RegisterCallback(EEvents.ON_ZERO_LIFE, Death);
            EventEngine.RegisterCallback(EEvents.SPAWNER_BORN_END, FinishBorn);
            EventEngine.RegisterCallback(EEvents.ON_DEATH_ANIMATION_END, Destroyed);
        }
    }

    private void Start()
    {
        if (CNetwork.IsMine(this))
        {
            if (m_edgeTracking != null)
            {
                m_edgeTracking.ToggleVisible(false);
            }
        }
    }

    private void Update()
    {
        if (IsDead())
        {
            return;
        }

        // Facing runs on every peer, before the ownership check. Sorting orders players nearest
        // first, so index 0 is the closest; with the GUNS buff the spawner keeps its heading.
        var directors = new List<Collider>(CGameDirector.GetInstance().GetPartySystem().GetPlayers());
        if (directors.Count > 0
        && !HasBuff(EBuffs.GUNS))
        {
            directors.Sort((Collider c1, Collider c2) =>
            {
                return Vector3.Distance(c1.transform.position, this.transform.position).CompareTo(Vector3.Distance(c2.transform.position ,this.transform.position));
            });

            Vector3 direction = Vector3.zero;
            direction = directors[0].transform.position - transform.position;
            // Flattened so the spawner turns only around the vertical axis.
            direction.y = 0.0f;

            // Slerp by deltaTime times speed covers a fraction of the remaining angle each frame,
            // so turning eases toward the target.
            transform.forward = Vector3.Slerp(transform.forward, direction.normalized, Time.deltaTime * m_facePlayerspeed);
        }

        if (!CNetwork.IsMine(this))
        {
            return;
        }

        if (m_actualChilds.Count > 0)
        {
            ClearCreeps();
        }

        // With no living player within m_shutdownDistance (50 by default), the state machine is
        // skipped for the frame; the state is kept, so spawning resumes when a player comes back
        // in range.
        if (m_state != EStates.UNACTIVE)
        {
            if (SelfShutdown())
            {
                return;
            }
        }

        switch (this.m_state)
        {
            case EStates.UNACTIVE:
                if (m_born)
                {
                    m_state = EStates.LOADING;
                }

                break;
            case EStates.LOADING:
                // Example: budget 10, minimum 4, children worth 3 lets the timer run; worth 4 or
                // more, it pauses without resetting.
                if (m_currentBudget < m_minBudgetToSpawn && CDMMain.GetDMModule<CDMMain>().CanSpawn())
                {
                    m_spawnCurrentTimer -= Time.deltaTime;
                    if (m_spawnCurrentTimer <= 0)
                    {
                        this.m_state = EStates.SPAWN_WARNING;
                        TriggerEvent(EEvents.SPAWNER_SPAWN);
                        // Between the warning event and this deferred callback, the state machine
                        // waits in SPAWN_WARNING.
                        CallAsync(this.m_spawnActivationFrame, () =>
                        {
                            this.m_state = EStates.SPAWNING;
                        });
                    }
                }

                break;
            case EStates.SPAWN_WARNING:
                break;
            case EStates.SPAWNING:
                Spawn();

                break;
        }
    }

    /// <summary>
    /// Handler for SPAWNER_BORN_END; the next Update moves UNACTIVE to LOADING, and the
    /// edge-tracking marker hidden in Start is shown.
    /// </summary>
    private void FinishBorn(EEvents p_id, System.Object data)
    {
        m_born = true;
        if (GetComponent<GUIEdgeTracking>())
        {
            GetComponent<GUIEdgeTracking>().ToggleVisible(true);
        }
    }

    private void Activate(EEvents p_id, System.Object data)
    {
        m_state = EStates.SPAWNING;
    }

    private void Destroyed(EEvents p_id, System.Object data)
    {
        CNetwork.Destroy(this.gameObject);
    }

    /// <summary>
    /// Applies +0.55 to mana gain time, the opposite of the -0.55 applied when the MANA_GENERATOR
    /// buff was added, then removes the collider.
    /// </summary>
    private void Death(EEvents p_id, System.Object data)
    {
        if (HasBuff(EBuffs.MANA_GENERATOR))
        {
            CDMMain.GetDMModule<CDMMain>().GetDMActor().GetComponent<CDMCardSystem>().ChangeManaGainTimeByPerc(0.55f);
        }

        Destroy(this.collider);
    }

    private void Spawn()
    {
        // The origin is offset by spawn distance along the flat player direction plus the same
        // distance upward: distance 4 toward +x gives (4, 4, 0). Only the remaining budget is
        // requested: budget 10 with current 3 asks for 7.
        var spawnListSet = CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(
            ESpawnOrigin.SPAWNER,
            this.transform.position + (FindPlayersDirection() + Vector3.up )* m_spawnDistance,
            m_spawnBudget - m_currentBudget,
            0.0f);

        m_currentBudget = m_spawnBudget;
        for (int i = 0; i < spawnListSet.Count; i++)
        {
            this.m_actualChilds.Add(new CSpawnerReg(spawnListSet[i], spawnListSet[i].GetComponent<CActor>().GetType()));
        }
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.SPAWNER_SPAWNED);
        // Back to LOADING with the timer set to m_spawnActivationTime, so the next wave waits at
        // least that long once children fall below the minimum.
        this.m_state = EStates.LOADING;
        this.m_spawnCurrentTimer = m_spawnActivationTime;
    }

    /// <summary>
    /// Walks from the end and removes the first destroyed or dead child it finds, refunding its
    /// spawn cost; at most one child is removed per call. Unity's null check catches destroyed
    /// objects.
    /// </summary>
    private void ClearCreeps()
    {
        var i = m_actualChilds.Count - 1;
        for (; i >= 0; i--)
        {
            if (m_actualChilds[i].m_go == null || m_actualChilds[i].m_go.GetComponent<CActor>().IsDead())
            {
                m_currentBudget -= CDMMain.GetDMModule<CDMMain>().GetSpawnCost(m_actualChilds[i].m_actorType);
                m_actualChilds.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Only living players count; with none alive, closest stays float.MaxValue and the result is
    /// true.
    /// </summary>
    private bool SelfShutdown()
    {
        Collider[] directors = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        var closest = float.MaxValue;
        for (int i = 0; i < directors.Length; i++)
        {
            if (!directors[i].GetComponent<CActor>().IsDead())
            {
                closest = Mathf.Min(closest, Vector3.Distance(directors[i].transform.position, this.transform.position));
            }
        }

        return closest > m_shutdownDistance;
    }

    public void ResetTimer()
    {
        m_spawnCurrentTimer = 0;
    }

    public bool IsActive
    {
        get { return m_state != EStates.UNACTIVE; }
    }
    
    /// <summary>
    /// Returns the flat unit direction to the first living player in array order, which is not
    /// necessarily the nearest; with none alive it stays zero, and normalizing zero leaves zero.
    /// </summary>
    public Vector3 FindPlayersDirection()
    {
        Collider[] directors = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        Vector3 direction = Vector3.zero;
        for (int i = 0; i < directors.Length; i++)
        {
            if (!directors[i].GetComponent<CActor>().IsDead())
            {
                direction = directors[i].transform.position - this.transform.position;
                break;
            }
        }

        direction.y = 0.0f;
        direction.Normalize();
        return direction;
    }

    /// <summary>
    /// Picks random points within m_spawnRadius around the point at spawn distance along dir and
    /// projects them to the floor; a zero result counts as a miss and is retried. From the sixth
    /// retry on, the candidate becomes the floor under the spawner itself.
    /// </summary>
    public Vector3 FindSpawnPosition(Vector3 dir)
    {
        Vector3 result = CUnityUtils.ProjectOnFloor(this.transform.position +
                                                    dir * this.m_spawnDistance +
                                                    m_spawnRadius * UnityEngine.Random.insideUnitSphere);
        int count = 0;
        while (result == Vector3.zero)
        {
            result = CUnityUtils.ProjectOnFloor(this.transform.position +
                                                        dir * this.m_spawnDistance +
                                                        m_spawnRadius * UnityEngine.Random.insideUnitSphere);

            count++;

            if (count > 5)
            {
                result = CUnityUtils.ProjectOnFloor(this.transform.position);
            }
        }

        return result;
    }

    public bool HasBuff(EBuffs buff)
    {
        return m_buffs.Contains(buff);
    }

    public void AddBuff(EBuffs buff)
    {
        // HashSet.Add returns false for a buff already present, so each buff's event and effect
        // happen once.
        if (m_buffs.Add(buff))
        {
            Actor.TriggerEvent(EEvents.SPAWNER_ADD_BUFF, buff);
            switch (buff)
            {
                case EBuffs.ARMORED:
                    GetCGPLife().ChangeArmor(m_armorBuff);
                    break;
                case EBuffs.AUTO_HEAL:
                    this.GetComponent<CHealer>().enabled = true;
                    break;
                case EBuffs.MANA_GENERATOR:
                    CDMMain.GetDMModule<CDMMain>().GetDMActor().GetComponent<CDMCardSystem>().ChangeManaGainTimeByPerc(-0.55f);
                    break;
                case EBuffs.GUNS:
                    // Buffered RPC, so peers joining later also enable the turret.
                    CNetwork.Call("ActivateGunRPC", this, RPCMode.AllBuffered);
                    break;
            }
        }
    }

    /// <summary>
    /// Writes the count, then each buff as an int; Deserialize reads the same layout and replaces
    /// the whole set. Element order does not matter because the result is a set.
    /// </summary>
    public override void Serialize(BitStream bts)
    {
        var cnt = m_buffs.Count;
        bts.Serialize(ref cnt);
        var buffs = m_buffs.ToArray();
        for (int i = 0; i < cnt; i++)
        {
            int buffId = (int)buffs[i];
            bts.Serialize(ref buffId);
        }
    }

    public override void Deserialize(BitStream bts)
    {
        var cnt = 0;
        bts.Serialize(ref cnt);
        m_buffs.Clear();
        for (int i = 0; i < cnt; i++)
        {
            var buffId = 0;
            bts.Serialize(ref buffId);
            m_buffs.Add((EBuffs)buffId);
        }
    }

    [CriticalRPC]
    protected void ActivateGunRPC()
    {
        GetComponent<CSpawnerTurret>().enabled = true;
    }
}
