/*
 * Runs the dragon boss's timed breath attack. Use locks the MOVE, WALK and CAST rules and starts
 * BeginFire. BeginFire aims at a player in front and runs two wind phases with the TURN rule
 * locked, turning toward the target with a temporary turn-speed bonus. It then spawns a networked
 * ball that follows the target and a beam stretched from the head to that ball. While the attack
 * runs, Update retargets to the best-aligned alive player and interrupts when the target falls
 * behind or the ball or target is lost. Interrupt undoes whatever locks, bonus and spawned objects
 * are active and starts a half-length cooldown. Cooling alone clears m_isCooling, which CanUse
 * checks.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Skill called BreathFire
/// </summary>
public class CDragonBreathTool : CBaseBrainTool, ICooldownTool
{
    public GameObject m_dragonHead;
    public GameObject m_dragonBreathPrefab;
    private GameObject m_dragonBreath;

    public GameObject m_dragonBallPrefab;
    private GameObject m_dragonBall;

    public CEnterExitAreaInteract m_windZone;
    public float m_beforeFirstWind;
    public float m_firstWindDuration;
    public float m_betweenFirstSecondWindTime;
    public float m_secondWindDuration;
    public float m_betweenWindFireTime;
    public float m_breathDuration;
    public float m_breathSpeed;
    /// <summary>
    /// This value is passed to AffectTurnSpeedByPercentage and later removed by passing its
    /// negation. m_turnBonusApplied tracks whether it is currently applied, so Interrupt removes it
    /// at most once.
    /// </summary>
    public float m_turnSpeedBonus = 4.0f;
    public float m_cooldown;
    /// <summary>
    /// FindTarget accepts only players farther than this from the dragon.
    /// </summary>
    public float m_minCastDistance = 12;
    public float m_minDist = 6;
    /// <summary>
    /// While the breath is active, players farther than this from the ball are skipped when
    /// choosing a new target.
    /// </summary>
    public float m_dragonBreathChangeMaxDist = 15;

    /// <summary>
    /// This is the length of the next Cooling wait. Interrupt sets it to half of m_cooldown, and
    /// Cooling restores it once the wait ends. For example, with m_cooldown 10, an interrupt gives
    /// a 5-second wait, and the next one is 10 again.
    /// </summary>
    private float m_realCooldown;


    private CHeroActor m_target;

    private Vector3 m_pos;

    private bool m_isOnCourse;
    private bool m_fireBreathing;
    private bool m_isCooling;
    private bool m_turnBonusApplied;

    private IRulesSemaphore m_sem;
    private IRulesSemaphore m_semTurn;

    float m_lastFireBreathTime;

    float m_lastCooldownTime;

    void Awake()
    {
        // m_sem is held for the whole attack. m_semTurn is locked only during the two wind phases.
        m_sem = Actor.GetSemaphore(ERules.MOVE, ERules.WALK, ERules.CAST);
		m_semTurn = Actor.GetSemaphore (ERules.TURN);

        m_realCooldown = m_cooldown;
        // Starting Cooling here means CanUse stays false until the first cooldown has elapsed.
        StartCoroutine("Cooling");

        DeactivateWindForce();

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Finish);
        Actor.RegisterCallback(EEvents.DRAGON_BOSS_APPEAR, Appear);
        Actor.RegisterCallback(EEvents.INTERRUPT_ALL, InterruptAll);
    }

    void Update()
    {
        if (IsOnCourse() && m_target != null)
        {
            // If the target is behind "us", interrupt	
            if (Vector3.Distance(m_target.transform.position, transform.position) < Vector3.Distance(m_target.transform.position, transform.position + transform.forward))
            {
                Interrupt();
            }
            else
            {
                var players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
                players = CGameplayUtilities.GetAliveActors<Collider>(players);
                if (players.Length > 0)
                {
                    // 9999 is a sentinel meaning no candidate has been taken yet.
                    float bestAlignment = 9999f;
                    float mostDistance = 0;
                    Collider bestPlayer = null;
                    for (int i = 0; i < players.Length; i++)
                    {
                        if (m_dragonBall)
                        {
                            float distanceToBall = Vector3.Distance(m_dragonBall.transform.position, players[i].transform.position);
                            if (distanceToBall > m_dragonBreathChangeMaxDist)
                            {
                                continue;
                            }
                        }

                        float alignment = CLinearAlgebra.PlanifiedAngle(transform.forward, players[i].transform.position - transform.position);
                        float distance = Vector3.Distance(transform.position, players[i].transform.position);

                        // A player replaces the best one if its angle is more than 10 lower, or
                        // within 10 of the best and farther away. For example, with the best at 30
                        // and 5 m, a player at 35 and 8 m wins, as does one at 15 and 2 m. A
                        // player at 45 is ignored.
                        if (alignment < bestAlignment - 10 || bestAlignment == 9999)
                        {
                            bestAlignment = alignment;
                            mostDistance = distance;
                            bestPlayer = players[i];
                        }
                        else if (Mathf.Abs(alignment - bestAlignment) < 10)
                        {
                            if (distance > mostDistance)
                            {
                                bestAlignment = alignment;
                                mostDistance = distance;
                                bestPlayer = players[i];
                            }
                        }
                    }

                    // bestPlayer stays null when every alive player is beyond
                    // m_dragonBreathChangeMaxDist from the ball. The current target is then kept.
                    if (bestPlayer != null)
                    {
                        m_target = bestPlayer.GetComponent<CHeroActor>();

                        if (m_dragonBall)
                        {
                            m_dragonBall.GetComponent<CFollowTarget>().m_target = bestPlayer.transform;
                        }
                    }
                }

                // If the fireBreath is already instanced and no target, interrupt
                if (m_fireBreathing)
                {
                    // Once the breath has been fired, losing the ball or the target, or the target
                    // dying, ends the attack.
                    if (!m_dragonBall || !m_target || m_target.IsDead())
                    {
                        Interrupt();
                    }
                }
            }
        }
    }

    public override void Use()
    {
        // The coroutine is started by name so that Interrupt can stop it with
        // StopCoroutine("BeginFire").
        StartCoroutine("BeginFire");
        m_sem.Lock();
        m_isOnCourse = true;
    }

    private IEnumerator BeginFire()
    {
        Actor.TriggerEvent(EEvents.DRAGON_BOSS_BREATH_ATTACK);

        // Wait for turns
        yield return new WaitForSeconds(m_beforeFirstWind);

        // BeforeBreath may call Interrupt; the coroutine then ends here.
        BeforeBreath();
        if (!IsOnCourse())
            yield break;

        m_semTurn.Lock();

        // First Turn to Target
        WindForce();
        yield return new WaitForSeconds(m_firstWindDuration);
        m_semTurn.Unlock();
        DeactivateWindForce();
        
        Actor.m_motorEngine.AffectTurnSpeedByPercentage(m_turnSpeedBonus);
        m_turnBonusApplied = true;

        Vector3 dir = m_target.transform.position - transform.position;
        dir.y = 0;
        Actor.TurnTo(dir.normalized);
        yield return new WaitForSeconds(m_betweenFirstSecondWindTime);

        Actor.m_motorEngine.AffectTurnSpeedByPercentage(-m_turnSpeedBonus);
        m_turnBonusApplied = false;

        Actor.StopTurning();
		m_semTurn.Lock ();
        // Second Turn to Target
        WindForce();
        yield return new WaitForSeconds(m_secondWindDuration);

        // This second bonus stays on through the whole fire phase and is removed only after
        // m_breathDuration.
        Actor.m_motorEngine.AffectTurnSpeedByPercentage(m_turnSpeedBonus);
        m_turnBonusApplied = true;

        // Second Turn Completed
        dir = m_target.transform.position - transform.position;
        dir.y = 0;
        Actor.TurnTo(dir.normalized);
		m_semTurn.Unlock ();
        DeactivateWindForce();
        
        // Recalculate position and then "fire" balls
        m_pos = m_target.transform.position;
        yield return new WaitForSeconds(m_betweenWindFireTime);

        Actor.StopTurning();

        FireBreath();
        yield return new WaitForSeconds(m_breathDuration);


        Actor.m_motorEngine.AffectTurnSpeedByPercentage(-m_turnSpeedBonus);
        m_turnBonusApplied = false;

        // The brain is told the skill finished both here and in Interrupt.
        var dbb = GetComponent<CDragonBossBrain>();
        if(dbb)
        {
            dbb.UpdateLastSkill();
        }

        m_isOnCourse = false;
        m_fireBreathing = false;
        m_sem.Unlock();
        StartCoroutine("Cooling");
        Actor.TriggerEvent(EEvents.DRAGON_BOSS_BREATH_ATTACK_END);
    }

    private IEnumerator Cooling()
    {
        // m_lastCooldownTime is the start point that GetCurrentTime measures from.
        m_lastCooldownTime = Time.time;
        m_isCooling = true;
        yield return new WaitForSeconds(m_realCooldown);
        m_realCooldown = m_cooldown;
        m_isCooling = false;
    }

    public void Reset()
    {
        StartCoroutine("Cooling");
    }

    /// <summary>
    /// Activates the wind zone on all clients
    /// </summary>
    private void WindForce()
    {
        CNetwork.Call("RPCWindForce", this, RPCMode.AllBuffered);
    }

    [CriticalRPC]
    protected void RPCWindForce()
    {
        if (m_windZone)
        {
            // Activating the zone means enabling its object, recharging its commands,
            // force-starting it and playing every child particle system. RPCDeactivateWindForce
            // reverses these steps.
            m_windZone.gameObject.active = true;
            m_windZone.RechargeCommands();
            m_windZone.ForceStart();
            var particles = m_windZone.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].Play();
            }
				
        }
    }

    private void DeactivateWindForce()
    {
        CNetwork.Call("RPCDeactivateWindForce", this, RPCMode.AllBuffered);
    }

    [CriticalRPC]
    protected void RPCDeactivateWindForce()
    {
        if (m_windZone)
        {
            m_windZone.ForceFinish();
            m_windZone.gameObject.active = false;
            var particles = m_windZone.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].Stop();
            }
        }
        
    }

    /// <summary>
    /// It's the moment when boss "thinks" just in the end of the throw. This happens some time before the actual attack.
    /// </summary>
    private void BeforeBreath()
    {
        // Rotate to target
        GameObject target = FindTarget();
        // Interrupt runs fully here because m_isOnCourse was set by Use. It clears m_isOnCourse,
        // and BeginFire then checks that flag.
        if (!target)
        {
            Interrupt();
            return;
        }
        m_target = target.GetComponent<CHeroActor>();
        Vector3 dir = m_target.transform.position - transform.position;
        dir.y = 0;
        // InstantTurnTo snaps the dragon to face the target, while the later TurnTo calls turn it
        // over time.
        Actor.InstantTurnTo(dir.normalized);
    }

    private void FireBreath()
    {
        // The ball is placed on the floor below m_pos. It follows the target at m_breathSpeed,
        // keeps m_minDist from the dragon, and lives for m_breathDuration.
        m_dragonBall = (GameObject)CNetwork.Instantiate(m_dragonBallPrefab, CUnityUtils.ProjectOnFloor(m_pos), Quaternion.identity);
        m_dragonBall.GetComponent<CFollowTarget>().SetTarget(m_target.transform);
        m_dragonBall.GetComponent<CFollowTarget>().m_speed = m_breathSpeed;
        m_dragonBall.GetComponent<CFollowTarget>().SetMinDistTarget(this.Actor.gameObject);
        m_dragonBall.GetComponent<CFollowTarget>().m_minDist = m_minDist;
        // Beam
        m_dragonBreath = (GameObject)CNetwork.Instantiate(m_dragonBreathPrefab, transform.position, Quaternion.identity);
        m_dragonBall.GetComponent<CDragonBreathBallActor>().SetRay(m_dragonBreath);
        m_dragonBall.GetComponent<CDragonBreathBallActor>().SetDragonActor(Actor);
        m_dragonBall.GetComponent<CDragonBreathBallActor>().m_lifeTime = m_breathDuration;
        var targetScale = m_dragonBreath.GetComponent<CTargetScaleInterpolate>();
        if (m_dragonHead)
        {
            targetScale.SetTargets(m_dragonHead.transform, m_dragonBall.transform);
        }
        else
        {
            targetScale.SetTargets(transform, m_dragonBall.transform);
        }
        // Parenting the beam to the ball makes the beam move with it.
        m_dragonBreath.transform.parent = m_dragonBall.transform;

        // m_fireBreathing turns on the ball and target checks in Update. m_lastFireBreathTime is
        // the start point that GetBreathTimeLeft measures from.
        m_fireBreathing = true;

        m_lastFireBreathTime = Time.time;

    }

    /// <summary>
    /// Interrupts when drago dies or has berserk skills activated
    /// </summary>
    void InterruptAll(EEvents id, object data)
    {
        Interrupt();
    }

    public override void Interrupt()
    {
        // When no attack is running, Interrupt does nothing. Death, INTERRUPT_ALL and Update can
        // each call it, and only the first call has any effect.
        if (!IsOnCourse())
            return;

        // Interrupt subsequent wind corrutines
        m_isOnCourse = false;
        m_fireBreathing = false;
        StopCoroutine("BeginFire");

        if (m_turnBonusApplied)
        {
            Actor.m_motorEngine.AffectTurnSpeedByPercentage(-m_turnSpeedBonus);
            m_turnBonusApplied = false;
        }

        m_realCooldown = m_cooldown * 0.5f;
        StartCoroutine("Cooling");

        // An interrupt can arrive in any phase, for example before the TURN lock or between the
        // wind phases. Each semaphore is therefore unlocked only if it is currently held.
        if (!m_sem.IsFree())
        {
            m_sem.Unlock();
        }

        if (!m_semTurn.IsFree())
        {
            m_semTurn.Unlock();
        }

        Actor.TriggerEvent(EEvents.DRAGON_BOSS_BREATH_ATTACK_END);
        DeactivateWindForce();

        if (m_dragonBreath)
        {
            CNetwork.Destroy(m_dragonBreath);
        }
        if (m_dragonBall)
        {
            CNetwork.Destroy(m_dragonBall);
        }

        var dbb = GetComponent<CDragonBossBrain>();
        if (dbb)
        {
            dbb.UpdateLastSkill();
        }
    }

    /// <summary>
    /// It is able to use?
    /// </summary>
    public override bool CanUse()
    {
        GameObject target = FindTarget();
        if (target == null)
        {
            return false;
        }

        // A usable attack needs a valid target in front and beyond m_minCastDistance, no attack
        // running, no cooldown, and the actor's CAST rule allowed.
        return !IsOnCourse() && !m_isCooling && Actor.CanAnd(ERules.CAST);
    }

    /// <summary>
    /// "Call" before use if AI knows it
    /// </summary>
    public void TurnBerserk()
    {
        // These fixed values replace the inspector timings, speed and duration, and shorten every
        // phase to 0.55 seconds.
        m_firstWindDuration = 0.55f;
        m_betweenFirstSecondWindTime = 0.55f;
        m_secondWindDuration = 0.55f;
        m_betweenWindFireTime = 0.55f;
        m_breathSpeed = 12.0f;
        m_breathDuration = 8.0f;
    }

    private void Finish(EEvents id, object data)
    {
        Interrupt();
    }

    private void Appear(EEvents id, object data)
    {
        m_windZone.gameObject.SetActiveRecursively(false);
    }

    public override bool IsOnCourse()
    {
        return m_isOnCourse;
    }

    public bool IsBreathing()
    {
        return m_fireBreathing;
    }

    public float GetBreathTimeLeft()
    {
        // For example, with a duration of 8, a breath fired at time 100 and the current time 103,
        // the result is 5. The value goes negative after the breath ends.
        return m_breathDuration - (Time.time - m_lastFireBreathTime);
    }

    public GameObject GetTarget()
    {
        if (!m_target)
        {
            return null;
        }

        return m_target.gameObject;
    }

    public GameObject GetDragonBall()
    {
        return m_dragonBall;
    }

    /// <summary>
    /// Find another target in Range
    /// </summary>
    private GameObject FindTarget()
    {
        var players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        if (players.Length == 0)
            return null;
        for (int i = 0; i < players.Length; i++)
        {
            float dist = Vector3.Distance(players[i].transform.position, transform.position);
            // The second check is true when the player's offset, dotted with forward, exceeds 0.5.
            // The first alive player in list order that is in front and beyond m_minCastDistance
            // is returned, not the nearest one.
            if (dist > Vector3.Distance(players[i].transform.position, transform.position + transform.forward) && dist > m_minCastDistance)
            {
                return players[i].gameObject;
            }
        }

        return null;
    }

    public float GetCooldown()
    {
        return m_cooldown;
    }

    public void SetCooldown(float newCooldown)
    {
        m_cooldown = newCooldown;
    }

    public float GetCurrentTime()
    {
        if (!m_isOnCourse)
        {
            return 0;
        }
        // While an attack is running, this returns the time since Cooling last started. Otherwise
        // it returns 0.
        return Time.time - m_lastCooldownTime;
    }

    CActor ICooldownTool.Actor
    {
        get
        {
            return this.Actor;
        }
    }
}
