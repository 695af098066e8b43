/*
 * Turns the elephant's actor events into networked effects. Flying keeps a controllable loop
 * effect that is stopped when flight ends. Attack start and deploy events pick an effect from the
 * type of the tool passed as event data. While the elephant walks on the ground, a repeating
 * invoke plays footstep effects at a fixed rate and cancels itself once walking stops, flight
 * starts, the actor dies or walking is no longer allowed.
 */
using UnityEngine;

/// <summary>
/// Effect handler of the elephant mini boss
/// </summary>
[CEffectSlot("OnShitModeStart")]
[CEffectSlot("OnStartFly")]        //Starting the air attack
[CEffectSlot("OnFootstep")]        //Foot step
[CEffectSlot("OnBerserkDash")]       //Berserk attack
[CEffectSlot("OnLanding")]         //Hitting the earth before a stomp
[CEffectSlot("OnStopFly")]       //Stopping the air attack
[CEffectSlot("OnMeleeLight")] //Melee attacks
[CEffectSlot("OnMeleeHeavy")] //Melee attacks
[CEffectSlot("OnLaserAttack")]
[CEffectSlot("OnBubbleAttack")]
[CEffectSlot("OnFlyLoop")]
[CEffectSlot("OnBerserkDashTell")]
[CEffectSlot("OnShitRelease")]
[CEffectSlot("OnBombRelease")]
[CEffectSlot("OnEnterLaserTurretMode")]
[CEffectSlot("OnExitLaserTurretMode")]
[CEffectSlot("OnBombModeStart")]
public class CElephantEffectEngine : CEnemyMiniBossEffectEngine
{
	#region fx_keys

	public const string FX_BERSERK_DASH_TELL =	"OnBerserkDashTell";       //Charging attack
	public const string FX_START_FLY =			"OnStartFly";        //Starting the air attack
	public const string FX_FLY_LOOP =			"OnFlyLoop";
	public const string FX_LANDING =			"OnLanding";         //Hitting the earth before a stomp
	public const string FX_STOP_FLY =			"OnStopFly";       //Stopping the air attack
	public const string FX_MELEE_LIGHT =		"OnMeleeLight";        //Melee attacks
	public const string FX_MELEE_HEAVY =		"OnMeleeHeavy";        //Melee attacks

	public const string FX_LASER_MODE = "OnEnterLaserTurretMode";
	public const string FX_EXIT_LASER_MODE = "OnExitLaserTurretMode";
	public const string FX_LASER_ATTACK =		"OnLaserAttack";
	public const string FX_BUBBLE_ATTACK =		"OnBubbleAttack";

	public const string FX_SHIT_START =			"OnShitModeStart";
	public const string FX_SHIT_RELEASE =		"OnShitRelease";
	public const string FX_BOMB_START =			"OnBombModeStart";
	public const string FX_BOMB_RELEASE =		"OnBombRelease";
	public const string FX_FOOTSTEP =			"OnFootstep";
	public const string FX_BERSERK_DASH =		"OnBerserkDash";
	
	#endregion
	
	#region vars

	private CFxOffset m_flyLoop;
	private bool m_isWalking = false;
	private bool m_isFlying = false;

	private float m_lastTime = 0f;
	/// <summary>
	/// About 0.417 seconds between footsteps.
	/// </summary>
	private float m_stepDelay = 1/2.4f; //2.4 steps per second

	#endregion

	#region base_methods

	public override void Start()
	{
		base.Start();

		
		Actor.RegisterCallback(EEvents.HIPPO_BERSERK_DASH, delegate(EEvents id, object data) {
			CFxManager.GetInstance().PlayLink(this, FX_BERSERK_DASH, EFxControl.Networked);
		});

		Actor.RegisterCallback(EEvents.HIPPO_BERSERK_TELL, delegate(EEvents id, object data) {
			CFxManager.GetInstance().PlayLink(this, FX_BERSERK_DASH_TELL, EFxControl.Networked);
		});

		Actor.RegisterCallback(EEvents.HIPPO_FLY_BEGIN, delegate(EEvents id, object data) {
			// Started with control so the handle can be kept and stopped later by StopAndClear
			// when flight ends.
			m_flyLoop = CFxManager.GetInstance().PlayLink(this, FX_FLY_LOOP, EFxControl.NetworkedWithControl);
			CFxManager.GetInstance().PlayLink(this, FX_START_FLY, EFxControl.Networked);
			m_isFlying = true;
		});

		Actor.RegisterCallback(EEvents.HIPPO_FLY_END, delegate(EEvents id, object data) {
			// Stops the loop before playing the stop effect so both never run together after
			// landing.
			StopAndClear(ref m_flyLoop);
			CFxManager.GetInstance().PlayLink(this, FX_STOP_FLY, EFxControl.Networked);
			m_isFlying = false;
		});

		// CElephantFlyTool raises this event once the landing delay in StopFly has passed, so the
		// landing effect plays at touchdown rather than when flight ends.
		Actor.RegisterCallback(EEvents.DRAGON_BOSS_FLY_ATTACK_FALL_IMPACT, delegate(EEvents id, object data) {
			CFxManager.GetInstance().PlayLink(this, FX_LANDING, EFxControl.Networked);
		});

		Actor.RegisterCallback(EEvents.ENTER_TURRET_MODE, delegate(EEvents id, object data) {
			CFxManager.GetInstance().PlayLink(this, FX_LASER_MODE, EFxControl.Networked);
		});

		Actor.RegisterCallback(EEvents.EXIT_TURRET_MODE, delegate(EEvents id, object data) {
			CFxManager.GetInstance().PlayLink(this, FX_EXIT_LASER_MODE, EFxControl.Networked);
		});

		// The combo tool raises this in OnBegin, before OnDeploy advances its counter, so
		// isFinalComboAttack matches the strike about to land and picks the heavy effect for it.
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, delegate(EEvents id, object data) {
			if(data is CElephantFlyingPooAttack) //Shit poo it is!
			{
				CFxManager.GetInstance().PlayLink(this, FX_SHIT_START, EFxControl.Networked);
			}
			else if(data is CElephantFlyingMinesAttack)
			{
				CFxManager.GetInstance().PlayLink(this, FX_BOMB_START, EFxControl.Networked);
			}
			else if(data is CElephantComboAttack)
			{
				if(((CElephantComboAttack)data).isFinalComboAttack)
					CFxManager.GetInstance().PlayLink(this, FX_MELEE_HEAVY, EFxControl.Networked);
				else
					CFxManager.GetInstance().PlayLink(this, FX_MELEE_LIGHT, EFxControl.Networked);
			}
		});

		// The combo tool also raises this event but matches no branch here, so its deploy plays no
		// extra effect.
		Actor.RegisterCallback(EEvents.ON_DEPLOY_ATTACK, delegate(EEvents id, object data) {
			if(data is CElephantFlyingMinesAttack)
			{
				CFxManager.GetInstance().PlayLink(this, FX_BOMB_RELEASE, EFxControl.Networked);
			}
			else if(data is CElephantFlyingPooAttack)
			{
				CFxManager.GetInstance().PlayLink(this, FX_SHIT_RELEASE, EFxControl.Networked);
			}
			else if (data is CLaserModeTool)
			{
				CFxManager.GetInstance().PlayLink(this, FX_LASER_ATTACK, EFxControl.Networked);
			}
			else if (data is CRangedAttack2)
			{
				CFxManager.GetInstance().PlayLink(this, FX_BUBBLE_ATTACK, EFxControl.Networked);
			}
		});

		Actor.RegisterCallback(EEvents.ON_START_MOVING, delegate(EEvents id, object data) {
			m_isWalking = true;
			if(!m_isFlying)
			{
				// Cancelling first keeps repeated start events from stacking several footstep
				// invokes.
				CancelInvoke("IgniteFootSteps");

				m_lastTime = Time.time;
				// The first footstep comes one step delay after movement starts, then repeats at
				// that interval.
				InvokeRepeating("IgniteFootSteps", m_stepDelay, m_stepDelay);
			}
		});

		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, delegate(EEvents id, object data) {
			CancelInvoke("IgniteFootSteps");
			m_isWalking = false;
		});
	}
	#endregion

	#region other_methods

	public void IgniteFootSteps()
	{
		// Any failed check stops the repetition, so it must be restarted by a later start-moving
		// event.
		if(m_isWalking && !m_isFlying &&
			this.Actor != null && !this.Actor.IsDead() &&
			this.Actor.CanAnd(ERules.WALK)
		)
		{
			m_lastTime = Time.time;
			CFxManager.GetInstance().PlayLink(this, FX_FOOTSTEP, EFxControl.Networked);
		}
		else
		{
			CancelInvoke("IgniteFootSteps");
		}
	}
	#endregion other_methods
}
