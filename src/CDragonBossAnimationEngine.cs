/*
 * Drives the dragon boss's animations from actor events. OnStart subscribes one handler per event,
 * and each handler plays or stops named clips on this engine. When m_dragonStaffAnimationEngine is
 * assigned, most handlers repeat the same calls on it. Cooldown-skill events are told apart by the
 * runtime type of their data object. Breath handlers set m_isBreathing, and while it is true the
 * server's Update steers the left/right turn clips toward the dragon ball held by
 * CDragonBreathTool. On the server, a NO_LIFE_LEFT game event also starts the victory cheer.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class CDragonBossAnimationEngine : CNetworkedAnimationEngine {
	/// <summary>
	/// Optional second engine. Every use is guarded by a null check, so the boss animates on its
	/// own when this is left unassigned.
	/// </summary>
	public CDragonBossStaffAnimationEngine m_dragonStaffAnimationEngine;
 
	/// <summary>
	/// Set by the breath start handlers (StartCooldownSkill with a CDragonDMBreath, and
	/// BreathAttack) and cleared by their end handlers. It gates the turn blending in Update.
	/// </summary>
	private bool m_isBreathing;

	protected override void OnStart() {
		Actor.RegisterCallback( EEvents.ON_ZERO_LIFE, OnDeath );
		Actor.RegisterCallback( EEvents.ON_START_MOVING, StartWalking );
		Actor.RegisterCallback( EEvents.ON_STOP_MOVING, StopWalking );
		Actor.RegisterCallback( EEvents.ON_START_COOLDOWN_SKILL, StartCooldownSkill );
		// An interrupted cooldown skill and a finished one share EndCooldownSkill, so a cut-short
		// skill stops its clips the same way a completed one does.
		Actor.RegisterCallback( EEvents.ON_INTERRUPT_COOLDOWN_SKILL, EndCooldownSkill );
		Actor.RegisterCallback( EEvents.ON_END_COOLDOWN_SKILL, EndCooldownSkill );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_FRONTAL_ATTACK_START, FrontalAttack );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_FRONTAL_ATTACK_END, FrontalAttackEnd );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_BACK_ATTACK_START, BackAttack );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_FLY_ATTACK_BEGIN, FlyBeginAttack );
        Actor.RegisterCallback( EEvents.DRAGON_BOSS_BREATH_ATTACK, BreathAttack );
        Actor.RegisterCallback( EEvents.DRAGON_BOSS_BREATH_ATTACK_END, BreathAttackEnd );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_DASH_START, DashStart );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_DASH_END, DashEnd );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_WING_ATTACK_START, WingStart );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_FAKE_DEATH_BACK, FakeDeathBack );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_FAKE_DEATH_START, FakeDeathStart );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_APPEAR, Appear );
		Actor.RegisterCallback( EEvents.ON_BOSS_HEAVY_HIT, HeavyHit );
		Actor.RegisterCallback( EEvents.DRAGON_BOSS_LOCK_KILL_START, ButtSlam );
		
		// Only the server subscribes to the party wipe, so the cheer is started from server-side
		// code alone.
		if (CNetwork.IsServer())
		{
			CGameEventEngine.GetInstance().RegisterCallback( EGameEvent.NO_LIFE_LEFT, PlayersWipe );
		}

		// The idle clip is started once here as the base loop the other clips play over.
		GetAnimation( "idle" ).Play();
	}

	protected override void Update() {
		base.Update();

		// Blending runs only on the server and only while breathing. If the breath tool or the
		// dragon ball is missing, the frame is skipped and the last blend weights stay in place.
		if( m_isBreathing && CNetwork.IsServer() ) {
			var breathTool = GetComponent<CDragonBreathTool>();

			if( !breathTool ) {
				return;
			}

			var dragonBall = breathTool.GetDragonBall();

			if( !dragonBall ) {
				return;
			}

			var toBall = dragonBall.transform.position - transform.position;

			var angle = CLinearAlgebra.PlanifiedAngle( transform.forward, toBall.normalized );

			// The angle divided by 50 becomes the turn clip's normalized time, clamped to 0..0.92.
			// For example, an angle of 25 gives 0.5, anything from 46 up stops at 0.92, and a
			// negative result becomes 0.
			var newNormTime = angle/50f;

			newNormTime = Mathf.Max( 0, Mathf.Min( 0.92f, newNormTime ) );

			// The sign of the ball's local x picks the side: x ≤ 0 drives the left-turn clip,
			// otherwise the right-turn clip drives. The other side's weight is zeroed, so Update
			// never leaves both turn clips weighted at once.
			if( transform.InverseTransformDirection( toBall ).x <= 0 ) {
				GetAnimation( "breathIdleRightTurn" ).SetBlendWeight( 0 );
				GetAnimation( "breathIdleLeftTurn" ).SetNormalizedTime( newNormTime );
				GetAnimation( "breathIdleLeftTurn" ).SetBlendWeight( 1f );
			}
			else {
				GetAnimation( "breathIdleLeftTurn" ).SetBlendWeight( 0 );
				GetAnimation( "breathIdleRightTurn" ).SetNormalizedTime( newNormTime );
				GetAnimation( "breathIdleRightTurn" ).SetBlendWeight( 1f );
			}
		}
	}

	/// <summary>
	/// Plays both cheer clips in the same call, on the boss and, if present, on the staff engine.
	/// </summary>
	private void PlayersWipe( EGameEvent id, params object[] data ) {
		GetAnimation( "victoryCheerStart" ).Play();
		GetAnimation( "victoryCheerIdle" ).Play();

		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation( "victoryCheerStart" ).Play();
			m_dragonStaffAnimationEngine.GetAnimation( "victoryCheerIdle" ).Play();
		}
	}
	
	private void ButtSlam( EEvents id, object data ) {
		GetAnimation( "buttSlam" ).Play();
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation( "buttSlam" ).Play();
		}
	}

	/// <summary>
	/// Anything whose type is none of the three skills is ignored. The breath branch zeroes both
	/// turn weights before enabling Update's steering, so the first steered frame starts from a
	/// clean blend. The wind tool branch plays fireBreath on the boss only.
	/// </summary>
	private void StartCooldownSkill( EEvents id, object data ) {
		if( data is CDragonDMBreath ) {
			GetAnimation( "breathIdle" ).Play();
			GetAnimation( "breathIdleLeftTurn" ).SetBlendWeight( 0 );
			GetAnimation( "breathIdleRightTurn" ).SetBlendWeight( 0 );
			m_isBreathing = true;
			if(m_dragonStaffAnimationEngine)
			{
				m_dragonStaffAnimationEngine.GetAnimation( "fireBreath" ).Play();
			}
		}

		else if (data is CDragonDMWindTool) {
			GetAnimation( "fireBreath" ).Play();
		}

        else if( data is CDragonTailStomp )
        {
            GetAnimation("areaAttack").Play();
			if(m_dragonStaffAnimationEngine)
			{
				m_dragonStaffAnimationEngine.GetAnimation("areaAttack").Play();
			}
        }
	}

	/// <summary>
	/// Mirrors StartCooldownSkill branch by branch, stopping the same clips. For the breath it also
	/// clears m_isBreathing so Update stops steering.
	/// </summary>
	private void EndCooldownSkill( EEvents id, object data ) {
		if( data is CDragonDMBreath ) {
			GetAnimation( "breathIdle" ).Stop();
			GetAnimation( "breathIdleLeftTurn" ).SetBlendWeight( 0 );
			GetAnimation( "breathIdleRightTurn" ).SetBlendWeight( 0 );
			m_isBreathing = false;
			if(m_dragonStaffAnimationEngine)
			{
				m_dragonStaffAnimationEngine.GetAnimation( "fireBreath" ).Stop();
			}
		}

		else if (data is CDragonDMWindTool) {
			GetAnimation( "fireBreath" ).Stop();
		}

        else if( data is CDragonTailStomp )
        {
            GetAnimation("areaAttack").Stop();
			if(m_dragonStaffAnimationEngine)
			{
				m_dragonStaffAnimationEngine.GetAnimation("areaAttack").Stop();
			}
        }
	}

	private void StartWalking(EEvents id, object data) {
		GetAnimation("walk").Play();
		if(m_dragonStaffAnimationEngine)
			m_dragonStaffAnimationEngine.GetAnimation("walk").Play();
	}

	private void StopWalking(EEvents id, object data) {
		GetAnimation("walk").Stop();
		if(m_dragonStaffAnimationEngine)
			m_dragonStaffAnimationEngine.GetAnimation("walk").Stop();
	}

	private void FrontalAttack( EEvents id, object data ) {
		GetAnimation( "frontalAttack" ).Play();
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation( "frontalAttack" ).Play();
		}
	}

	private void FrontalAttackEnd( EEvents id, object data ) {
		GetAnimation( "frontalAttack" ).Stop();
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation( "frontalAttack" ).Stop();
		}
	}

	private void BackAttack( EEvents id, object data ) {
		GetAnimation( "backAttack" ).Play();
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation( "backAttack" ).Play();
		}
	}

	/// <summary>
	/// The staff engine plays "jump" while the boss plays "fly".
	/// </summary>
	private void FlyBeginAttack( EEvents id, object data ) {
		GetAnimation( "fly" ).Play();
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation( "jump" ).Play();
		}
	}

	private void FlyFallAttack( EEvents id, object data ) {
		GetAnimation( "flyEndFront" ).Play();
	}

    /// <summary>
    /// Combines fireBreath with the same breathIdle and turn-weight setup as the cooldown breath
    /// path, so Update steers this breath as well.
    /// </summary>
    private void BreathAttack( EEvents id, object data )
    {
        GetAnimation( "fireBreath" ).Play();
        GetAnimation( "breathIdle" ).Play();
        GetAnimation( "breathIdleLeftTurn" ).SetBlendWeight( 0 );
        GetAnimation( "breathIdleRightTurn" ).SetBlendWeight( 0 );
        m_isBreathing = true;
		if(m_dragonStaffAnimationEngine)
		{
        	m_dragonStaffAnimationEngine.GetAnimation( "fireBreath" ).Play();
		}
    }

    /// <summary>
    /// m_isBreathing is cleared first, so Update no longer touches the turn weights; both clips are
    /// then stopped and the weights reset to 0.
    /// </summary>
    private void BreathAttackEnd( EEvents id, object data )
    {
        m_isBreathing = false;
        GetAnimation( "fireBreath" ).Stop();
        GetAnimation( "breathIdle" ).Stop();
        GetAnimation( "breathIdleLeftTurn" ).SetBlendWeight( 0 );
        GetAnimation( "breathIdleRightTurn" ).SetBlendWeight( 0 );
		if(m_dragonStaffAnimationEngine)
		{
        	m_dragonStaffAnimationEngine.GetAnimation( "fireBreath" ).Stop();
		}
    }

	/// <summary>
	/// Raised by CDragonHeavenTool's StartDash through DRAGON_BOSS_DASH_START. DashEnd answers the
	/// matching DASH_END event from EndDash.
	/// </summary>
	private void DashStart( EEvents id, object data ) {
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation( "rush" ).Play();
		}
		GetAnimation( "rush" ).Play();
	}

	private void DashEnd( EEvents id, object data ) {
		GetAnimation( "rush" ).Stop();
	}

	private void WingStart( EEvents id, object data ) {
		GetAnimation( "wingAttack" ).Play();
	}

	private void FakeDeathBack( EEvents id, object data ) {
		GetAnimation( "fakeDeathBack" ).Play();
	}

	private void FakeDeathStart( EEvents id, object data ) {
		GetAnimation( "fakeDeathStart" ).Play();
	}

	/// <summary>
	/// Subscribed to ON_ZERO_LIFE in OnStart.
	/// </summary>
	private void OnDeath( EEvents id, object data ) {
		GetAnimation("death").Play();
	}

	/// <summary>
	/// Only the staff engine is started here, on its idle clip; the boss's own idle was started in
	/// OnStart.
	/// </summary>
	private void Appear( EEvents id, object data ) {
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation("idle").Play();
		}
	}

	/// <summary>
	/// Reaction to ON_BOSS_HEAVY_HIT, played on both engines.
	/// </summary>
	private void HeavyHit( EEvents id, object data ) {
		GetAnimation("heavyHit").Play();
		if(m_dragonStaffAnimationEngine)
		{
			m_dragonStaffAnimationEngine.GetAnimation("heavyHit").Play();
		}
	}
}
