/*
 * Implements the dragon boss's charge-and-fly attack as a brain tool with a cooldown and a target
 * point. Use starts the Begin coroutine. Begin locks turning and main actions, makes the actor
 * invincible, spawns a floor area and a ray from the mouth to it, pushes the actor forward and
 * suspends collisions with players and enemies until landing. It then restores everything and
 * starts Cooling. Interrupt undoes the same state early while an attack is in progress, and CanUse
 * and GetCurrentTime read the m_isOnCourse and m_isCooling flags that these coroutines set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CDragonJumpTool : CBaseBrainTool, ICooldownTool, INeedTarget
{
	public GameObject m_dragonRayPrefab;
    public GameObject m_dragonRayAreaPrefab;
    public GameObject m_dragonMouthGameObject;
	public float m_chargeTime;
    public float m_flightTime;
    public float m_fallTime;
    public float m_endFallTime;
	public float m_minJumpDist;
    public float m_maxJumpDist;
	public float m_cooldown;
    public float m_flightSpeed = 10f;
    public float m_testTurnTime = 0.6f;

    /// <summary>
    /// Vector3.zero means no target. Both Begin and Interrupt reset the target to this value when
    /// an attack ends.
    /// </summary>
    private Vector3 m_target = Vector3.zero;
	private float m_lastCooldownTime;

    private IRulesSemaphore m_turnSem;
    private IRulesSemaphore m_mainSem;
	private bool m_isOnCourse;
	private bool m_isCooling;
    private CBaseStatus m_invStatus;
    private GameObject m_areaInteract;
    private GameObject m_dragonRay;
    private CAsyncOpBundle m_turnCheck;
	

	private void Awake()
	{
        m_turnSem = Actor.GetSemaphore(ERules.TURN);
        // Turning has its own semaphore, apart from walking, attacking and casting, so Begin can
        // free turning mid-fall while the rest stays locked.
        m_mainSem = Actor.GetSemaphore(ERules.WALK, ERules.ATTACK, ERules.CAST);
        // Without a CDMCommanderFrag the tool starts on cooldown, so it cannot be used for its
        // first m_cooldown seconds.
        if (GetComponent<CDMCommanderFrag>() == null)
        {
            StartCoroutine(Cooling());
        }
	}

	override public void Use()
	{
		StartCoroutine("Begin");
	}

	IEnumerator Begin()
	{
        if (m_target == Vector3.zero)
        {
            Interrupt();
        }
        Vector3 dir = (m_target - transform.position);
        dir.y = 0;
        Actor.InstantTurnTo(dir);
        m_turnSem.Lock();
        m_mainSem.Lock();
		m_isOnCourse = true;
        Actor.TriggerEvent(EEvents.DRAGON_BOSS_FLY_ATTACK_BEGIN);
        // The 1000 s duration outlasts the attack. The status is removed explicitly at the end of
        // Begin or in Interrupt, which is why the reference is kept in m_invStatus.
        m_invStatus = Actor.AddStatus(new CStatusInvincible(Actor, 1000f, true));

        yield return new WaitForSeconds(m_chargeTime);

        GameObject areaInteract = CNetwork.Instantiate(m_dragonRayAreaPrefab, transform.position, Quaternion.identity) as GameObject;
        // The area is placed 7 units ahead and snapped to the floor. It is parented so that it
        // travels and turns with the dragon during flight.
        areaInteract.transform.position = transform.position + transform.forward * 7;
        areaInteract.transform.position = CUnityUtils.ProjectOnFloor(areaInteract.transform.position);
        areaInteract.transform.parent = transform;
        areaInteract.transform.forward = transform.forward;
        areaInteract.GetComponent<CCommandHolder>().SetCommandSource(Actor);
        m_areaInteract = areaInteract;

        GameObject dragonRay = CNetwork.Instantiate(m_dragonRayPrefab, transform.position, Quaternion.identity) as GameObject;
        var tsi = dragonRay.GetComponent<CTargetScaleInterpolate>();
        tsi.SetTargets(m_dragonMouthGameObject.transform, areaInteract.transform);
        m_dragonRay = dragonRay;

        float dist = Vector3.Distance(transform.position, m_target);
        dist = Mathf.Max(m_minJumpDist, Mathf.Min(m_maxJumpDist, dist));

        // This forward push is the velocity that the later subtractions in the fall take back.
        Actor.m_motorEngine.AddMoveVector(transform.forward * m_flightSpeed);

#region Collision Ignoring
        // Collisions with players and enemy colliders are switched off for the flight. The same
        // lists are walked again after landing to switch them back on.
        var plys = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        foreach (var p in plys)
        {
            Physics.IgnoreCollision(p, this.collider, true);
        }

        var enemies = CDMMain.GetDMModule<CDMMain>().GetInGameEnemyList();
        foreach (var e in enemies)
        {
            var cols = e.GetComponents<Collider>();
            foreach (var c in cols)
            {
                if (!c) continue;
                if (c == this.collider) continue;
                Physics.IgnoreCollision(c, this.collider, true);
            }
        } 
#endregion

        yield return new WaitForSeconds(m_flightTime);

        Vector3 forw = transform.forward;

        Actor.TriggerEvent(EEvents.DRAGON_BOSS_FLY_ATTACK_FALL_BEGIN);
        // The fall starts by taking back 0.3 of the push. The remaining 0.7 comes off either all
        // at once after m_fallTime, or as 0.4 in the turn check plus 0.3 later. Both paths sum to
        // 1.0, leaving no added velocity, provided the check fires before the m_fallTime wait
        // ends.
        Actor.m_motorEngine.AddMoveVector(-forw * m_flightSpeed * 0.3f);

        float zMovVelValue = 0.7f;
        bool ctrl = true;
        // After m_testTurnTime the dragon turns round only if no player is in front of it. A
        // player counts as in front when a point one unit ahead is closer to them than the dragon
        // is. Example: dragon at the origin facing +z, player at (0,0,5): 5 > 4, so ctrl becomes
        // false and there is no turn.
        m_turnCheck = CallAsync(m_testTurnTime, () =>
        {
            plys = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            foreach (var p in plys)
            {
                if (Vector3.Distance(p.transform.position, transform.position) > Vector3.Distance(p.transform.position, transform.position + transform.forward))
                {
                    ctrl = false;
                }
            }
            
            if (ctrl)
            {
                
                // Turning is unlocked before TurnTo. Because this may already have happened,
                // Interrupt checks IsFree before unlocking.
                m_turnSem.Unlock();
                Actor.TurnTo(-forw);
                if (areaInteract) CNetwork.Destroy(areaInteract);
                if (dragonRay) CNetwork.Destroy(dragonRay);
                Actor.m_motorEngine.AddMoveVector(-forw * m_flightSpeed * 0.4f);
                zMovVelValue -= 0.4f;
            }

        });
        yield return new WaitForSeconds(m_fallTime);
		Actor.m_motorEngine.AddMoveVector(-forw * m_flightSpeed * zMovVelValue);
        // These destroys only act if the turn check has not already removed the area and the ray.
        if (areaInteract) CNetwork.Destroy(areaInteract);
        if (dragonRay) CNetwork.Destroy(dragonRay);
        
        Actor.TriggerEvent(EEvents.DRAGON_BOSS_FLY_ATTACK_FALL_IMPACT);
        yield return new WaitForSeconds(m_endFallTime);

        #region Collision Backing

        // By this point plys may be the list that the turn check re-read.
        foreach (var p in plys)
        {
            Physics.IgnoreCollision(p, this.collider, false);
        }

        // When restoring collisions, enemies that were destroyed, lack a CEnemyActor or have died
        // are skipped.
        foreach (var e in enemies)
        {
            if (!e) continue;
            var enemyActor = e.GetComponent<CEnemyActor>();
            if (!enemyActor) continue;
            if (enemyActor.IsDead()) continue;
            var cols = e.GetComponents<Collider>();
            foreach (var c in cols)
            {
                if (!c) continue;
                if (c == this.collider) continue;
                Physics.IgnoreCollision(c, this.collider, false);
            }
        } 
        #endregion

		

        m_isOnCourse = false;
        var brain = GetComponent<CDragonBossBrain>();
        if (brain)
        {
            brain.UpdateLastSkill();
        }

        Actor.RemoveThisStatusOnly(m_invStatus);
        m_invStatus = null;

        m_mainSem.Unlock();
        m_turnSem.Unlock();
        m_target = Vector3.zero;
		// Cooling sets m_isCooling, which keeps CanUse false for another m_cooldown seconds.
		StartCoroutine("Cooling");
	}

	IEnumerator Cooling()
	{
		m_isCooling = true;
		m_lastCooldownTime = Time.time;
		yield return new WaitForSeconds(m_cooldown);
		m_isCooling = false;
	}
	
	public override void Interrupt()
	{
		if (!IsOnCourse()) return;
		var brain = GetComponent<CDragonBossBrain>();
		if (brain)
		{
			brain.UpdateLastSkill();
		}
		// StopCoroutine by name stops only coroutines started by name, so Use starts Begin by
		// name.
		StopCoroutine("Begin");
		StartCoroutine("Cooling");
        // Adding the negative of the current move vector cancels every motion the motor holds, not
        // only this attack's push.
        Actor.m_motorEngine.AddMoveVector(-Actor.m_motorEngine.GetMoveVector());
        // Cancelling the pending check stops it from unlocking, turning and pushing after the
        // attack has been torn down.
        if (m_turnCheck != null) m_turnCheck.Cancel();
        if (!m_turnSem.IsFree())
        {
            m_turnSem.Unlock();
        }
        m_mainSem.Unlock();
        if (m_areaInteract) CNetwork.Destroy(m_areaInteract);
        if (m_dragonRay) CNetwork.Destroy(m_dragonRay);
        foreach (var p in CGameDirector.GetInstance().GetPartySystem().GetPlayers())
        {
            Physics.IgnoreCollision(p, this.collider, false);
        }
        // Unlike the end of Begin, this loop also restores collisions for enemies that have died.
        foreach (var e in CDMMain.GetDMModule<CDMMain>().GetInGameEnemyList())
        {
            if (!e) continue;
            foreach (var c in e.GetComponents<Collider>())
            {
                if (!c) continue;
                if (c == this.collider) continue;
                Physics.IgnoreCollision(c, this.collider, false);
            }
        }

        if (m_invStatus != null)
        {
            Actor.RemoveThisStatusOnly(m_invStatus);
            m_invStatus = null;
        }
        m_target = Vector3.zero;
        // The move is along the actor's own up axis, not world down.
        transform.position -= transform.up * 10f;
        m_isOnCourse = false;
	}

	override public bool IsOnCourse()
	{
		return m_isOnCourse;
	}

    override public bool CanUse()
    {
        // The tool is usable only when the actor's rules allow casting, no attack is running and
        // the cooldown has ended.
        if (!Actor.CanAnd(ERules.CAST)) return false;
        return !IsOnCourse() && !m_isCooling;
    }

	public void TurnBerserk()
	{
		m_chargeTime = 0.4f;
	}

	public float GetCooldown()
	{
		return m_cooldown;
	}

	public void SetCooldown(float newCooldown)
	{
		m_cooldown = newCooldown;
	}

    public void SetTarget(Vector3 pos)
    {
        // Compares the new point with the previous target, not the dragon; the fallback is a
        // point at max range from the dragon.
        if (Vector3.Distance(m_target, pos) < m_maxJumpDist)
        {
            m_target = pos;
        }
        else
        {
            m_target = transform.position + (pos - transform.position).normalized * m_maxJumpDist;
        }
    }

	public float GetCurrentTime()
	{
		if (m_isCooling)
		{
			// Returns the remaining cooldown seconds. For example, m_cooldown 8 with 3 s passed
			// since Cooling began gives 5.
			return m_cooldown - (Time.time - m_lastCooldownTime);
		}
		
		if (m_isOnCourse)
		{
			// During the attack this reports twice the cooldown, which exceeds any value the
			// cooling branch can return.
			return m_cooldown * 2;
		}
		
		return 0f;
	}
	
    CActor ICooldownTool.Actor
    {
        get { return Actor; }
    }
}
