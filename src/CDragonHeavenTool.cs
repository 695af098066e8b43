/*
 * Runs the dragon's throne ultimate as one coroutine. Use starts Begin, which dashes the boss
 * through two waypoints, seats it at m_sitTransform, then plays m_numberOfExplosions rounds: each
 * round lights a random safe haven, heats the floor, and burns everything the damage area covers
 * except that haven. m_presem locks attack, cast and turn during the dash; the wider m_sem also
 * locks movement while seated. Update sends floor tile progress to other peers by RPC. Interrupt
 * undoes whichever phase is running. CanUse needs SetSkillUp(true), and ForceSkill lets the next
 * check bypass the cooldown.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

public class CDragonHeavenTool : CBaseBrainTool {

	public Transform m_sitTransform;
 
	public Transform m_unsitTransform;

	public Transform m_throneWayPoint;

	public Transform m_throneWayPoint2;

	public GameObject m_dashKnockbackArea;

	public CInsideColliderCheck[] m_safeHeavens;

	public int m_numberOfExplosions;

	public float[] m_beforeStartFireEffectDelay;

	public float m_beforeStopFireEffectDelay;

	public float m_beforeStartDelay;

	public float m_cooldown = 1f;

	public float m_moveSpeedBonus = 5f;

	public float m_throneAnimationDelay = 0.3f;

	/// <summary>
	/// Indexed by explosion round, so it needs at least m_numberOfExplosions entries.
	/// </summary>
	public float[] m_chargeTime;

	public float m_burnTime;

	public float m_cameBackTime;

	public CClockedCollisionInteract m_damageArea;
	
	public Renderer[] m_floorTiles;

	public float m_heatGlowStrength = 3.0f;
	
	public Color m_heatColor = Color.red;
	
	/// <summary>
	/// 1 while the floor heats, -1 while it cools, 0 when idle. Update only sends tile updates for
	/// 1 or -1.
	/// </summary>
	private int m_floorColorTransition = 0;
	/// <summary>
	/// Denominator of the progress m_count / m_transitionTime sent to UpdateTiles. The progress can
	/// pass 1, and the Lerp calls clamp it.
	/// </summary>
	private float m_transitionTime = 0;
	private float m_count = 0;

	private bool m_skillUp;

	private bool m_forceSkill;

	private bool m_isCooling;
	
	private bool m_isOnCourse;

	private CInsideColliderCheck m_currentHeaven;

	[HideInInspector]
	public bool m_isDashing;
	
	private IRulesSemaphore m_sem;

	private IRulesSemaphore m_presem;

	private void Awake() {
		// Dash-phase lock: blocks attack, cast and turn but still allows movement, which the dash
		// needs.
		m_presem = Actor.GetSemaphore( new ERules[]{ ERules.ATTACK, ERules.CAST, ERules.TURN } );
		// Seated-phase lock: also blocks MOVE and WALK, so the boss stays on the throne.
		m_sem = Actor.GetSemaphore( new ERules[]{ ERules.ATTACK, ERules.CAST, ERules.TURN, ERules.MOVE, ERules.WALK } );
		if(m_damageArea)
			m_damageArea.gameObject.SetActiveRecursively( false );
		m_dashKnockbackArea.active = false;

		// The tool starts out cooling, so it cannot be used for m_cooldown seconds after Awake.
		StartCoroutine( Cooling() );
		Actor.RegisterCallback( EEvents.INTERRUPT_ALL, InterruptAll );
	}

	// Use this for initialization
	private void Start () {
		if(m_damageArea)
			m_damageArea.gameObject.SetActiveRecursively( false );

	}

	public override void Use() {
		// Begin is started by name so that StopCoroutine("Begin") in Interrupt can stop it.
		StartCoroutine( "Begin" );
		m_presem.Lock();
	}
	
	// Every frame
	private void Update() {
		if(m_floorColorTransition == 1 || m_floorColorTransition == -1)
		{
			m_count += Time.deltaTime;
			// Sent to the other peers only; the sender's own tiles are not updated by this call.
			CNetwork.Call("UpdateTiles", this, RPCMode.Others, m_floorColorTransition, m_count / m_transitionTime);
		}
	}
	
	[CriticalRPC]
	void UpdateTiles(int side, float perc) {
		if(side == 1)
		{
			for(int i = 0; i < m_floorTiles.Length; i++)
			{
				m_floorTiles[i].material.SetFloat("_GlowStrength", Mathf.Lerp(0, m_heatGlowStrength, perc));
				m_floorTiles[i].material.SetColor("_MainColor3", Color.Lerp(Color.white, m_heatColor, perc));
			}
		}
		else if(side == -1)
		{
			for(int i = 0; i < m_floorTiles.Length; i++)
			{
				m_floorTiles[i].material.SetFloat("_GlowStrength", Mathf.Lerp(m_heatGlowStrength, 0, perc));
				m_floorTiles[i].material.SetColor("_MainColor3", Color.Lerp(m_heatColor, Color.white, perc));
			}
		}
	}

	void StartDash()
	{
		Actor.TriggerEvent( EEvents.DRAGON_BOSS_DASH_START, ((CDragonBossActor)Actor).GetDragonBossState() );
		m_isDashing = true;
		// The same bonus is subtracted in EndDash and in Interrupt's dash branch, so the base
		// speed returns only if these calls stay paired.
		Actor.m_motorEngine.AffectMoveSpeedByValue( m_moveSpeedBonus ); 
		Actor.m_motorEngine.StartMoving();
		Actor.m_motorEngine.LockWalking(true);
		// The layer moves to "Water" for the dash and back to "Enemy" when it ends.
		gameObject.layer = LayerMask.NameToLayer("Water");
		m_dashKnockbackArea.active = true;
	}
	
	void EndDash()
	{
		
		Actor.TriggerEvent( EEvents.DRAGON_BOSS_DASH_END, ((CDragonBossActor)Actor).GetDragonBossState() );
		
		m_isDashing = false;
		Actor.m_motorEngine.AffectMoveSpeedByValue( -m_moveSpeedBonus ); 
		Actor.m_motorEngine.StopMoving();
		Actor.m_motorEngine.LockWalking(false);
		gameObject.layer = LayerMask.NameToLayer("Enemy");
		m_dashKnockbackArea.active = false;
	}

	private IEnumerator Begin() {
		m_isOnCourse = true;
		
		CGameEventEngine.StaticTriggerEvent( EGameEvent.BOSS_ULTRA_DEPLOY );
		
		GetComponent< CDragonBossBrain >().UpdateLastSkill();

		Actor.m_motorEngine.InstantTurnTo( m_throneWayPoint.position - transform.position );
		
		StartDash();

		
		// Waits distance divided by current speed, which already includes the dash bonus. For
		// example, 20 units at speed 10 waits 2 seconds.
		yield return new WaitForSeconds((m_throneWayPoint.position - transform.position).magnitude / Actor.m_motorEngine.m_moveSpeed.Value);

		Actor.m_motorEngine.InstantTurnTo( m_throneWayPoint2.position - transform.position );
		CallAsync( m_throneAnimationDelay, () => {} );
		CGameEventEngine.GetInstance().TriggerEvent( EGameEvent.AK_ELDER_DRAGON_ULTRA_START );

		yield return new WaitForSeconds((m_throneWayPoint2.position - transform.position).magnitude / Actor.m_motorEngine.m_moveSpeed.Value);

		EndDash();
		
		HeroesGetClose( true );
		
		// Swaps the dash lock for the seated lock that also blocks movement.
		m_presem.Unlock();
		m_sem.Lock();
		
		// Consumes a pending ForceSkill so it does not apply to the next use.
		m_forceSkill = false;
		
		transform.position = m_sitTransform.transform.position;
		transform.rotation = m_sitTransform.transform.rotation;
		
		int i = 0;

		while( i < m_numberOfExplosions )
		{
			// The damage area stays off during the pause before each round.
			m_damageArea.gameObject.SetActiveRecursively( false );
		
			yield return new WaitForSeconds( m_beforeStartDelay );
		
			int heavenChoice = UnityEngine.Random.Range( 0, m_safeHeavens.Length );

			var heaven = m_safeHeavens[heavenChoice];
		
			// AllBuffered also delivers the call to peers that connect later. The haven stays lit
			// for the round's charge plus burn time.
			CNetwork.Call("LightUpSafeHaven", this, RPCMode.AllBuffered, heaven.gameObject, m_chargeTime[i]+m_burnTime);

			m_floorColorTransition = 1;
			m_count = 0;
			m_transitionTime = m_chargeTime[i];
			yield return new WaitForSeconds(m_chargeTime[i]);

			m_damageArea.gameObject.SetActiveRecursively( true );
			
			// The chosen haven is exempt while the area burns; it is removed again after
			// m_burnTime.
			m_damageArea.AddIgnoredChecker( heaven );
			m_currentHeaven = heaven;
			
			m_floorColorTransition = -1;
			m_count = 0;
			// Cooling reaches full white before the next round heats. For example, with burnTime 4
			// and beforeStartDelay 1, transitionTime is 3, while about 5 seconds pass before side
			// 1 restarts.
			m_transitionTime = m_burnTime/2+m_beforeStartDelay;
			yield return new WaitForSeconds(m_burnTime);

			m_damageArea.RemoveIgnoredChecker( heaven );
			m_currentHeaven = null;
			
			i++;
		}

		if(m_damageArea)
			m_damageArea.gameObject.SetActiveRecursively( false );

		yield return new WaitForSeconds( m_cameBackTime );

		CGameEventEngine.GetInstance().TriggerEvent( EGameEvent.AK_ELDER_DRAGON_ULTRA_END );

		transform.position = m_unsitTransform.transform.position;
		transform.rotation = m_unsitTransform.transform.rotation;
		
		m_isOnCourse = false;

		m_sem.Unlock();

		GetComponent< CDragonBossBrain >().UpdateLastSkill();

		// Restarts the breath tool's cooldown so breath does not follow the ultimate at once.
		GetComponent< CDragonBreathTool>().Reset();

		HeroesGetClose( false );

		StartCoroutine( "Cooling" );
	}

	/// <summary>
	/// Calls every player's CBaseBotBrain: true tells the bots to close in, false resets them.
	/// </summary>
	private void HeroesGetClose(bool toggle)
	{
		var gos = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

		for(int i = 0; i < gos.Length; i++)
		{
			var bbb = gos[i].GetComponent<CBaseBotBrain>();

			if( toggle ) {
				bbb.CloseTogetherGetBack();
			}
			else {
				bbb.ResetGetBack();
			}
		}
	}

	[CriticalRPC]
	protected void LightUpSafeHaven( GameObject p_haven, float p_chargeTime ) {
		CShieldMaterialController sc = p_haven.GetComponent<CShieldMaterialController>();
		sc.FadeIn( 0.2f );
		Renderer[] rs = p_haven.GetComponentsInChildren<Renderer>();
		foreach(Renderer r in rs)
			r.enabled = true;
		CallAsync( p_chargeTime - 0.2f, () => {
			sc.FadeOut(0.2f);
			CallAsync( 0.2f, () => {
				foreach(Renderer r in rs)
					r.enabled = false;
			} );
		} );
	}

	private IEnumerator Cooling() {
		m_isCooling = true;
		yield return new WaitForSeconds( m_cooldown );
		m_isCooling = false;
	}

	/// <summary>
	/// m_isDashing decides which phase to undo. The dash branch releases m_presem and the speed,
	/// walk and layer changes; the other branch releases m_sem, the damage area and the haven,
	/// sends a fully cooled tile state, and resets the bots. Both branches then move the boss to
	/// m_unsitTransform.
	/// </summary>
	public override void Interrupt() {
		if( !IsOnCourse() ) {
			return;
		}
		
		StopCoroutine( "Begin" );
		
		StartCoroutine( "Cooling" );

		if(m_isDashing)
		{
			m_isDashing = false;
			Actor.m_motorEngine.StopMoving();
			Actor.m_motorEngine.LockWalking(false);
			Actor.m_motorEngine.AffectMoveSpeedByValue(-m_moveSpeedBonus); 
			m_presem.Unlock();
			gameObject.layer = LayerMask.NameToLayer("Enemy");
			m_dashKnockbackArea.active = false;
		}
		else
		{
			m_sem.Unlock();
			if(m_damageArea)
			{
				if(m_currentHeaven != null)
					m_damageArea.RemoveIgnoredChecker( m_currentHeaven );
				m_damageArea.gameObject.SetActiveRecursively( false );
			}
			m_currentHeaven = null;
			m_floorColorTransition = 0;
			CNetwork.Call("UpdateTiles", this, RPCMode.Others, -1, 1f);
			HeroesGetClose( false );
		}
		
		GetComponent< CDragonBossBrain >().UpdateLastSkill();
		
		m_isOnCourse = false;

		transform.position = m_unsitTransform.transform.position;
		transform.rotation = m_unsitTransform.transform.rotation;
	}

	public override bool IsOnCourse() {
		return m_isOnCourse;
	}

	/// <summary>
	/// Has a side effect: a forced skill stops the cooldown coroutine and returns true even while
	/// the tool is cooling or already running.
	/// </summary>
	public override bool CanUse() {
		if( !Actor.CanAnd( ERules.CAST ) || !m_skillUp ) {
			return false;
		}

		if( m_forceSkill ) {
			StopCoroutine( "Cooling" );
			m_isCooling = false;

			return true;
		}

		return !m_isOnCourse && !m_isCooling;
	}

	public void ForceSkill() {
		m_forceSkill = true;
	}

	private void InterruptAll( EEvents id, object data ) {
		Interrupt();
	}

	/// <summary>
	/// Restarts the cooldown; it does not stop a running Begin.
	/// </summary>
	public void Reset() {
		StartCoroutine( "Cooling" );
	}

    public void SetSkillUp( bool t ) {
        m_skillUp = t;
    }

	private void TurnOnFx( int i ) {
	}

}
