/*
 * Runs the dragon's frontal scratch as a timed coroutine. Use locks move, walk, cast and turn,
 * then starts Begin. Begin charges for m_chargeTime with the hit area shown but its collider off,
 * enables the hit for m_hitTime, hides the area, and waits m_endTime before raising the end event,
 * unlocking and starting Cooling. CDragonBossAnimationEngine answers the FRONTAL_ATTACK start and
 * end events. Interrupt stops Begin at any point and restores the same end state.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

public class CDragonScratchTool : CBaseBrainTool, ICooldownTool {
 
	public GameObject m_scratchArea;

	public float m_chargeTime;

	public float m_hitTime;
	
	public float m_endTime;

	public float m_cooldown;

	public float m_range = 20f;

	public float m_minCastAngle = 40f;
	
	private CInteractOnCollison m_scratchAreaInteract;

	private bool m_isOnCourse;
	
	private bool m_isCooling;
	
	private float m_lastCooldownTime;

	private IRulesSemaphore m_sem;

	private void Awake() {
		m_sem = Actor.GetSemaphore( new ERules[]{ ERules.MOVE, ERules.WALK, ERules.CAST, ERules.TURN } );

		// The tool starts out cooling, so it is unavailable for m_cooldown seconds after Awake.
		StartCoroutine( Cooling() );

		m_scratchAreaInteract = m_scratchArea.GetComponentInChildren< CInteractOnCollison >();
		m_scratchArea.gameObject.SetActiveRecursively( false );
	}

	public override void Use() {
		StartCoroutine( "Begin" );
		m_sem.Lock();
		m_isOnCourse = true;
	}

	private IEnumerator Begin() {
		// Clears the previous use's hit record and keeps interaction off until the charge ends.
		m_scratchAreaInteract.ClearHitted();

		m_scratchAreaInteract.enabled = false;

		//START ANIMATION
		m_scratchArea.gameObject.SetActiveRecursively( true );
		m_scratchArea.GetComponentInChildren<Collider>().enabled = false;
		Actor.TriggerEvent( EEvents.DRAGON_BOSS_FRONTAL_ATTACK_START );

		yield return new WaitForSeconds( m_chargeTime );

		// The command origin is set to the boss's position at the moment the hit opens, not when
		// the attack started.
		m_scratchAreaInteract.GetComponent< CCommandHolder >().GetCommand().Origin = transform.position;
		m_scratchAreaInteract.enabled = true;
		m_scratchArea.GetComponentInChildren<Collider>().enabled = true;

		yield return new WaitForSeconds( m_hitTime );
		Actor.TriggerEvent( EEvents.DRAGON_BOSS_FRONTAL_ATTACK_GROUND_HIT );

		m_scratchAreaInteract.enabled = false;
		m_scratchArea.gameObject.SetActiveRecursively( false );

		//END ANIMATION
		yield return new WaitForSeconds( m_endTime );

		Actor.TriggerEvent( EEvents.DRAGON_BOSS_FRONTAL_ATTACK_END );

		m_sem.Unlock();

		m_isOnCourse = false;

		var dbb = GetComponent< CDragonBossBrain >();

		if( dbb ) {
			dbb.UpdateLastSkill();
		}

		StartCoroutine( "Cooling" );
	}

	private IEnumerator Cooling() {
		m_lastCooldownTime = Time.time;
		m_isCooling = true;
		yield return new WaitForSeconds( m_cooldown );
		m_isCooling = false;
	}

	public override void Interrupt() {
		if( !IsOnCourse() ) {
			return;
		}
		
		var dbb = GetComponent< CDragonBossBrain >();
		
		if( dbb ) {
			dbb.UpdateLastSkill();
		}

		StopCoroutine( "Begin" );

		m_scratchAreaInteract.enabled = false;
		m_scratchArea.gameObject.SetActiveRecursively( false );

		StartCoroutine( "Cooling" );

		// Unlocks only if the lock is still held.
		if( !m_sem.IsFree() ) {
			m_sem.Unlock();
		}

		m_isOnCourse = false;
	}

	public void Reset() {
		StartCoroutine( "Cooling" );
	}

	public override bool IsOnCourse() {
		return m_isOnCourse;
	}

	public override bool CanUse() {
		if( !Actor.CanAnd( ERules.CAST ) ) {
			return false;
		}

		// From milestone 2 onward the scratch is disabled unless the game is in DM mode.
		if( ( ( CDragonBossActor )( Actor ) ).GetCurrentMilestone() >= 2 && !CGameDirector.GetInstance().IsDMMode() ) {
			return false;
		}

		return !IsOnCourse() && !m_isCooling ;
	}

	/// <summary>
	/// Shortens only the charge phase to 0.6 s; hit, end and cooldown times are unchanged.
	/// </summary>
	public void TurnBerserk() {
		m_chargeTime = 0.6f;
	}
	
	public float GetCooldown() {
		return m_cooldown;
	}

	public void SetCooldown( float newCooldown ) {
		m_cooldown = newCooldown;
	}

	/// <summary>
	/// Seconds since Cooling last began, reported only while the attack is running; otherwise 0.
	/// </summary>
	public float GetCurrentTime() {
		if( !m_isOnCourse ) {
			return 0;
		}

		return Time.time - m_lastCooldownTime;
	}

	CActor ICooldownTool.Actor 
	{
		get
		{
			return Actor;
		}
	}
}
