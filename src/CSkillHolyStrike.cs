/*
 * A cooldown skill in which the caster dashes with a damage area in front of it. Awake creates the
 * area once, only on the owning side, places it three units ahead of the caster, loads it with a
 * CHolyStrikeCmd and keeps it inactive. OnDeploy switches the area on, clears its hit list, locks
 * walking and grants timed speed, turn-rate and invincibility statuses. OnEnd and OnInterrupt
 * unlock walking and hide the area again.
 */
using UnityEngine;

public class CSkillHolyStrike : CCooldownSkill2, IRangedTool
{
    public GameObject m_damageAreaPrefab;

    public float m_speedBoost;
    public float m_speedAccel;
    public float m_turnRateBoost;
    public float m_invincibleTime;
    public int m_healCount;
    public int m_damage;
    public CHitInflictInfo m_hit;

    protected GameObject m_instantiatedDamageArea;
    protected CBaseMotorEngine m_myMotorEngine;
    protected CStatusSystem m_myStatusSystem;

    public CSkillHolyStrike()
    {

    }

    [CriticalDelegate]
    protected override void Awake()
    {
        base.Awake();

        this.m_myMotorEngine = base.gameObject.GetComponent<CBaseMotorEngine>();
        this.m_myStatusSystem = base.gameObject.GetComponent<CStatusSystem>();

        // m_instantiatedDamageArea is set only when CNetwork.IsMine(this) holds; OnDeploy, OnEnd
        // and OnInterrupt use it directly.
        if (CNetwork.IsMine(this))
        {
            GameObject damageArea = CNetwork.Instantiate(this.m_damageAreaPrefab);
            // The delegate passed to CallAll parents the area under the caster 3 units along its
            // local forward axis, with no extra rotation, and deactivates it.
            this.CallAll(delegate
            {
                damageArea.transform.parent = base.transform;
                damageArea.transform.localPosition = Vector3.zero + Vector3.forward * 3f;
                damageArea.transform.localRotation = Quaternion.identity;
                damageArea.SetActiveRecursively(false);
            });
            this.m_instantiatedDamageArea = damageArea;

            if (CNetwork.IsConnected())
            {
                // Under Unity's legacy networking, the area's network view gets a freshly
                // allocated view ID whenever a connection exists.
                this.m_instantiatedDamageArea.networkView.viewID = Network.AllocateViewID();
            }

            this.m_instantiatedDamageArea.GetComponent<CCommandHolder>().SetCommand(new CHolyStrikeCmd(this.Actor, this.m_damage, this.m_hit, this.m_healCount));
            this.m_instantiatedDamageArea.GetComponent<CCommandHolder>().SetCommandSource(this.Actor);
            this.m_instantiatedDamageArea.SetActiveRecursively(false);
            this.m_instantiatedDamageArea.GetComponent<CBlinkInteractOnCollison>().SetOwner(this.Actor);
        }
    }

    public override void Start()
    {
        // Takes the place of the base Start without calling it. It stores one semaphore over
        // casting, attacking, grabbing, riding, rolling and turning in the inherited m_semaphore.
        this.m_semaphore = this.Actor.GetRules().GetSemaphore(new ERules[]
        {
            ERules.CAST,
            ERules.ATTACK,
            ERules.GRAB,
            ERules.RIDE,
            ERules.ROLL,
            ERules.TURN
        });
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();

        this.m_instantiatedDamageArea.SetActiveRecursively(true);
        // Clearing the hit list lets targets struck by an earlier use be hit again.
        this.m_instantiatedDamageArea.GetComponent<CBlinkInteractOnCollison>().ClearHitted();

        this.m_myMotorEngine.LockWalking(true);
        // The speed and turn-rate boosts last m_endDelay, while invincibility uses its own
        // m_invincibleTime.
        this.m_myStatusSystem.AddStatus(new CStatusSpeedBoost(this.Actor, this.m_endDelay, this.m_speedBoost, this.m_speedAccel, false));
        this.m_myStatusSystem.AddStatus(new CStatusTurnSpeedBoost(this.Actor, this.m_endDelay, this.m_turnRateBoost, false));
        this.m_myStatusSystem.AddStatus(new CStatusInvincible(this.Actor, this.m_invincibleTime, false));
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        this.m_myMotorEngine.LockWalking(false);
        this.m_instantiatedDamageArea.SetActiveRecursively(false);
    }

    protected override void OnInterrupt()
    {
        base.OnInterrupt();
        this.m_myMotorEngine.LockWalking(false);
        this.m_instantiatedDamageArea.SetActiveRecursively(false);
    }

    public float GetRange()
    {
        return 5f;
    }
}
