/*
 * A hold-to-charge bow shot. Use locks movement and other actions through a rules semaphore and
 * makes the actor follow the mouse, Update counts charge time while the shot is held, and
 * OnRelease fires a networked projectile. A fully charged release picks a separate projectile,
 * doubles the flight range, and uses the charged speed, end delay and critical rate. Whether the
 * shot is critical picks one of four command holders, whose commands are copied onto the
 * projectile. After the end delay the lock, flags and mouse following are cleared; Interrupt
 * clears them at once.
 */
using UnityEngine;
using System.Collections.Generic;
using ActorMouseHelper;

public class CChargedRangedAttack : CBaseBrainTool, IChargedBrainTool, IRangedTool, ICriticalTool
{
    public GameObject m_projectile;
    public GameObject m_chargedProjectile;
    public GameObject m_spawnPoint;
    public GameObject m_commandHolder;
    public GameObject m_criticalCommandHolder;
    public GameObject m_chargedCommandHolder;
    public GameObject m_chargedCriticalCommandHolder;

    public float m_range;
    public bool m_useAiRange;
    public LayerMask m_autoAimLayers;
    protected IRulesSemaphore m_semaphore;
    public bool m_aimOnFeet;

    protected float m_delayBuffer = 0;
    public float m_endDelay = 0.3f;
    public float m_chargedEndDelay = 0.3f;

    public float m_speed = 30.0f;
    public float m_chargedSpeed = 80;

    public float m_criticalRate = 0.04f;
    public float m_chargedCriticalRate = 0.08f;

    // Auto Aim Mode indicates what this ranged attack do if there's no enemy on range.
    public EAutoAimMode m_autoAimMode = EAutoAimMode.CLOSEST_TARGET;

    protected void Awake()
    {
        // The same semaphore is released either by the delayed end of OnRelease or by Interrupt.
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.CAST });
        Actor.RegisterCallback(EEvents.INTERRUPT_ALL, (id, data) => Interrupt());
    }

    float m_chargeTime;
    public float m_fullPowerShootTime = 2;
    bool m_chargedAttack = false;

    private void Update()
    {
        if (IsOnCourse())
        {
            // firstTime is true only before the threshold, so the max power event fires once per
            // charge, on the frame the threshold is crossed: with 2 s, going from 1.98 to 2.01
            // fires it, and later frames do not.
            bool firstTime = m_chargeTime < m_fullPowerShootTime;
            m_chargeTime += Time.deltaTime;
            if (firstTime && m_chargeTime >= m_fullPowerShootTime)
            {
                Actor.TriggerEvent(EEvents.ON_ROGUE_BOW_MAX_POWER, this);
            }
        }
    }

    bool m_isOnCourse = false;
    bool m_shooting = false;

    public override void Use()
    {
        m_semaphore.Lock();
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);

        m_chargeTime = 0;

        m_isOnCourse = true;
        m_chargedAttack = false;
        this.ToggleFollowMouse(true);
    }

    public void OnRelease()
    {
        // Capped at 1; only a charge time of at least m_fullPowerShootTime counts as a charged
        // shot below.
        float chargePercentage = m_chargeTime / m_fullPowerShootTime;
        chargePercentage = Mathf.Min(chargePercentage, 1f);

        if (!m_projectile)
            return;

        if (CGameplayUtilities.IsBot((CHeroActor)Actor))
        {
            this.InstantTurnToMouse();
        }

        Quaternion targetRot;
        float range = m_range;

        Vector3 spawnPos = GetProjectileSpawnPoint();

        // Auto-aim searches within the base m_range, because the doubling for a charged shot
        // happens after this point.
        if (m_autoAimMode != EAutoAimMode.NONE)
        {
            targetRot = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, range, spawnPos, m_autoAimLayers.value);
        }
        else
        {
            targetRot = transform.rotation;
        }

        var projectileToSpawn = m_projectile;
        if (chargePercentage == 1f)
        {
            projectileToSpawn = m_chargedProjectile;
            m_chargedAttack = true;
            range = m_range * 2.0f;
        }

        var _object = (GameObject)CNetwork.Instantiate(projectileToSpawn,
            spawnPos,
            targetRot);

        // Random.value lies in 0..1, so a rate of 0.04 makes about one shot in 25 critical.
        bool isCritical = Random.value < (m_chargedAttack ? m_chargedCriticalRate : m_criticalRate);

        var l_commandsList = new List<CBaseCmd>();
        var commandHolder = m_commandHolder;
        // The initial m_commandHolder assignment is replaced on every path; charged and uncharged
        // shots each choose between two holders by criticality.
        if(m_chargedAttack)
        {
            if (isCritical)
                commandHolder = m_chargedCriticalCommandHolder;
            else
                commandHolder = m_chargedCommandHolder;
        }
        else
        {
            if (isCritical)
                commandHolder = m_criticalCommandHolder;
            else
                commandHolder = m_commandHolder;
        }
        CBaseCmdUnity[] l_cmds = commandHolder.GetComponents<CBaseCmdUnity>();
        foreach (var l_cmd in l_cmds)
        {
            var cmd = l_cmd.GetCommand(Actor);
            // Every command from the chosen holder is flagged with this shot's critical result
            // before it is handed to the projectile.
            cmd.m_critical = isCritical;

            l_commandsList.Add(cmd);
        }
        _object.GetComponent<CCommandHolder>().AddCommands(l_commandsList);
        _object.GetComponent<CCommandHolder>().SetCommandSource(Actor);

        var auxStraight = _object.GetComponent<CStraightLineMovement>();
        float speed = m_chargedAttack ? m_chargedSpeed : m_speed;
        float endDelay = m_chargedAttack ? m_chargedEndDelay : m_endDelay;
        if (auxStraight)
        {
            auxStraight.SetSpeedAndDistance(speed, range);
        }

        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);

        // With m_shooting set, IsOnCourse reports false, so Update stops adding charge and CanUse
        // returns true during the end delay.
        m_shooting = true;

        // m_chargeTime still holds the released value here; it is cleared only after the release
        // event has been chosen.
        if (m_chargeTime < m_fullPowerShootTime)
        {
            Actor.TriggerEvent(EEvents.ON_ROGUE_BOW_RELEASE, this);
        }
        else
        {
            Actor.TriggerEvent(EEvents.ON_ROGUE_BOW_RELEASE_MAXIMUM, this);
        }
        m_chargeTime = 0;

        CallAsync(endDelay, () =>
        {
            m_semaphore.Unlock();
            Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
            m_isOnCourse = false;
            m_shooting = false;
            this.ToggleFollowMouse(false);
        }
            );
    }

    public override void Interrupt()
    {
        m_semaphore.Unlock();
        m_chargeTime = 0;
        Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
        m_isOnCourse = false;
        m_shooting = false;
        this.ToggleFollowMouse(false);
    }

    public override bool CanUse()
    {
        return !IsOnCourse();
    }

    public override bool IsOnCourse()
    {
        return m_isOnCourse && !m_shooting;
    }

    public Vector3 GetProjectileSpawnPoint()
    {
        if (m_spawnPoint == null)
        {
            // Fallback offset in the actor's local frame, 1 up and 1.2 forward, e.g. (0,1,1.2) for
            // an actor at the origin facing +Z.
            return transform.position + transform.rotation * new Vector3(0, 1, 1.2f);
        }
        return m_spawnPoint.transform.position;
    }

    public float GetRange()
    {
        return m_range;
    }

    public void ChangeCriticalChance(float delta)
    {
    }
}
