/*
 * Drives the bow rogue hero's animation clips from actor events. A few flags (grabbing, walking,
 * tired, attacking, on mud) decide which idle or walk variant plays. PlayIdle and
 * PlayWalkAnimation are the shared selectors that most handlers call after changing a flag, so the
 * flag must be set before the selector runs. Update polls CHeroInputBrain each frame to return to
 * idle once an attack ends. CallAsync schedules the hold-idle pose, the end-of-super-skill event
 * and the stun exit check. Mud state is tracked only on objects that CNetwork.IsMine reports as
 * owned.
 */
using UnityEngine;

public class CRogueBowAnimationEngine : CNetworkedAnimationEngine
{
	#region Variables
	/// <summary>
	/// Grab start, deploy and end set this flag, and only GrabInterrupt clears it; while it is
	/// true, idle and walk use the grab variants.
	/// </summary>
	bool m_isGrabing = false;
	bool m_isWalking = false;
	/// <summary>
	/// Selects tiredWalk over plain and slow walk, but grabWalk still takes priority.
	/// </summary>
	bool m_tired = false;
	/// <summary>
	/// Set when an attack starts; Update clears it once the input brain stops reporting an attack.
	/// </summary>
	bool m_isAttacking = false;
	/// <summary>
	/// Set and cleared by the environment area events, and only on objects that CNetwork.IsMine
	/// reports as owned.
	/// </summary>
	bool m_onMud = false;
	/// <summary>
	/// Handle to the pending switch to holdIdle after an attack; it is null when nothing is
	/// scheduled.
	/// </summary>
	CCriticalComponent.CAsyncOpBundle m_timeToPlayHoldIdle;
	#endregion

	#region Unity Methods
	/// <summary>
	/// Initializes this instance.
	/// </summary>
	protected override void OnStart () 
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING,				StartWalking);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING,				StopWalking);
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING,			OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK,				OnStopAttack);
		Actor.RegisterCallback(EEvents.ON_DEPLOY_ATTACK,			OnDeployAttack);
		Actor.RegisterCallback(EEvents.START_ROGUE_BACKSTAB,		OnStartBackStab);
		Actor.RegisterCallback(EEvents.START_ROGUE_MELEE_ATTACK,	OnStartMeleeAttack);
		Actor.RegisterCallback(EEvents.STOP_ROGUE_MELEE_ATTACK,		OnStopMeleeAttack);
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL,		OnStartCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL,		OnEndCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL,		OnStartSuperSkill);
		Actor.RegisterCallback(EEvents.ON_REVIVE,					OnRevived);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE,				OnDead);
		Actor.RegisterCallback(EEvents.ON_ROLLING,					OnRolling);
		Actor.RegisterCallback(EEvents.ON_ROLL_INTERRUPT,			OnInterruptRoll);
		Actor.RegisterCallback(EEvents.ON_KNOCKBACK_START,			OnKnockback);
		Actor.RegisterCallback(EEvents.ON_GRAB_START,				StartGrab);
		Actor.RegisterCallback(EEvents.ON_GRAB_DEPLOY,				DeployGrab);
		Actor.RegisterCallback(EEvents.ON_GRAB_END,					EndGrab);
		Actor.RegisterCallback(EEvents.ON_THROW_START,				StartThrow);
		Actor.RegisterCallback(EEvents.ON_THROW_END,				EndThrow);
		Actor.RegisterCallback(EEvents.ON_GRAB_INTERRUPT,			GrabInterrupt);
		Actor.RegisterCallback(EEvents.INTERRUPT_ALL,				OnInterrupt );
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_START,			OnTiredStart);
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_END,			OnTiredEnd);
		Actor.RegisterCallback(EEvents.OPEN_CHEST,					OnChestOpen);
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER,				StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT,				StatusExit);
		Actor.RegisterCallback(EEvents.RIDING_IN,					RideIn);
        Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);
		Actor.RegisterCallback(EEvents.LOBBY_IDLE, LobbyIdle);
		Actor.RegisterCallback(EEvents.ENTER_ENVIRONMENT,			EnterEnvironmentArea);
		Actor.RegisterCallback(EEvents.EXIT_ENVIRONMENT,			ExitEnvironmentArea);
		
		// Inline handlers: the helping pose runs between the start and stop of raising another
		// hero, and any hit plays the hitTaken clip.
		Actor.RegisterCallback(EEvents.START_RAISING_HERO, (id, data) => {
			GetAnimation("helpingIdle").Play();
		});

		Actor.RegisterCallback(EEvents.STOP_RAISING_HERO, (id, data) => {
			GetAnimation("helpingIdle").Stop();
		});

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, (id, data) => {
			GetAnimation("hitTaken").Play();
		});

		PlayIdle();
	}

	protected override void Update()
	{
		base.Update();

		// GetComponent runs every frame while attacking and expects a CHeroInputBrain on the same
		// object. The flag is cleared so idle is restored only once per attack.
		if (m_isAttacking && !GetComponent<CHeroInputBrain>().IsAttacking())
		{
			PlayIdle();
			m_isAttacking = false;
		}
	}
	#endregion

	#region Events

	private void StatusEnter(EEvents id, object data)
	{
		// Does not restart stunIdle when it is already playing, so a second stun does not reset
		// the loop.
		if (data is CStunnedStatus && !GetAnimation("stunIdle").IsPlaying())
		{
			GetAnimation("stunIdle").Play();
		}
	}

	private void StatusExit(EEvents id, object data)
	{
		// The check runs after a 0.01-second delay and stops stunIdle only if the actor no longer
		// holds any CStunnedStatus. With two overlapping stuns, the first one ending leaves the
		// loop running. Actor is checked again because the object may be gone when the delayed
		// call runs.
		CallAsync(0.01f, () => {
			if (Actor != null && !Actor.HasStatus<CStunnedStatus>() && data is CStunnedStatus)
			{
				if (GetAnimation("stunIdle").IsPlaying())
				{
					GetAnimation("stunIdle").Stop();
				}
			}
		});
	}

	/// <summary>
	/// Starts the grab animation.
	/// </summary>
	/// <param name="id">Event ID</param>
	/// <param name="data">Event data</param>
	private void StartGrab(EEvents id, object data)
	{
		// PlayIdle runs before the flag is set, so a grab that starts with the flag clear restarts
		// the plain idle, not grabIdle.
		PlayIdle();
		m_isGrabing = true;
		GetAnimation("grab").Play();
	}

	private void DeployGrab(EEvents p_id, object p_data)
	{
		// Acts only when no grab is in progress, so it does nothing after StartGrab unless
		// GrabInterrupt ran in between. For a CRogueBombActor it refreshes the pose so that
		// grabWalk or grabIdle takes over.
		if (!m_isGrabing)
		{
			m_isGrabing = true;

			if (p_data is CRogueBombActor)
			{
				if (m_isWalking)
				{
					PlayWalkAnimation();
				}
				else
				{
					PlayIdle();
				}
			}
		}
	}

	/// <summary>
	/// Ends the grab animation.
	/// </summary>
	/// <param name="p_id">Event ID</param>
	/// <param name="p_data">Event data</param>
	private void EndGrab(EEvents p_id, object p_data)
	{
		// Leaves the grab flag set, so the selectors below pick grabWalk or grabIdle; only
		// GrabInterrupt clears it.
		m_isGrabing = true;

		if (m_isWalking)
		{
			PlayWalkAnimation();
		}
		else
		{
			PlayIdle();
		}
	}

	/// <summary>
	/// Starts Throw Animation.
	/// </summary>
	/// <param name="id">Event ID</param>
	/// <param name="data">Event data</param>
	private void StartThrow(EEvents id, object data)
	{
		GetAnimation("throw").Play();
	}

	private void EndThrow(EEvents p_id, object p_data)
	{
		// The grab flag is still set, so PlayIdle starts grabIdle. GrabInterrupt then clears the
		// flag, stops grabIdle and the other grab clips, and plays the plain idle, plus walk when
		// moving.
		PlayIdle();
		GrabInterrupt(p_id, p_data);
	}

	private void GrabInterrupt(EEvents p_id, object p_data)
	{
		m_isGrabing = false;
		GetAnimation("throw").Stop();
		GetAnimation("grabIdle").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("grab").Stop();
		GetAnimation("idle").Play();

		// Plays walk directly rather than through PlayWalkAnimation, so tired or mud state does
		// not choose the walk variant here.
		if (m_isWalking)
		{
			GetAnimation("walk").Play();
		}
	}

	#endregion

	#region Animations
	private void PlayIdle()
	{
		// Both idle loops are stopped first, so only the one matching the grab flag is left
		// running.
		StopIdle();

		if (m_isGrabing)
		{
			GetAnimation("grabIdle").Play();
		}
		else
		{
			GetAnimation("idle").Play();
		}
	}

	private void StopIdle()
	{
		GetAnimation("idle").Stop();
		GetAnimation("grabIdle").Stop();
	}

	private void PlayWalkAnimation()
	{
		// Does nothing when the hero is not moving, so callers can invoke it after any state
		// change. The priority is grab, then tired, then mud, then plain walk; for example,
		// grabbing while tired plays grabWalk.
		if (!m_isWalking)
		{
			return;
		}
		
		if (m_isGrabing)
		{
			GetAnimation("grabWalk").Play();
		}
		else if (m_tired)
		{
			GetAnimation("tiredWalk").Play();
		}
		else if (m_onMud)
		{
			GetAnimation("slowWalk").Play();
		}
		else
		{
			GetAnimation("walk").Play();
		}
	}

	private void StartWalking(EEvents id, object data) 
	{
		m_isWalking = true;
		PlayWalkAnimation();
	}
	
	private void StopWalking(EEvents id, object data) 
	{
		m_isWalking = false;
		// All four walk variants are stopped because any of them may be the one playing.
		GetAnimation("slowWalk").Stop();
		GetAnimation("walk").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("tiredWalk").Stop();
		PlayIdle();
	}
	
	private void OnDeployAttack(EEvents id, object data)
	{
		GetAnimation("attackDeploy").Play();
		// Deploying the shot cancels the pending holdIdle, so it does not start over the deploy
		// clip.
		CancelHoldIdle();
	}
	
	private void OnStartAttack(EEvents id, object data)
	{
		StopIdle();
		m_isAttacking = true;
		GetAnimation("attack").Play();

		// Schedules holdIdle for when the attack clip's remaining time runs out. The handle is
		// kept so that deploying or stopping the attack can cancel it.
		m_timeToPlayHoldIdle = CallAsync(GetAnimation("attack").GetTimeLeft(), () =>
		{
			GetAnimation("holdIdle").Play();
		});
	}

	private void CancelHoldIdle()
	{
		// Can be called when nothing is pending: it cancels and clears the handle only if one
		// exists.
		if (m_timeToPlayHoldIdle != null)
		{
			m_timeToPlayHoldIdle.Cancel();
			m_timeToPlayHoldIdle = null;
		}
	}
	
	private void OnStopAttack(EEvents id, object data)
	{
		GetAnimation("attack").Stop();
		CancelHoldIdle();
	}
	
	private void OnStartMeleeAttack(EEvents id, object data)
	{
		GetAnimation("meleeAttack").Play();
	}
	
	private void OnStopMeleeAttack(EEvents id, object data)
	{
		// Stops the melee swing along with the backstab clips named here.
		GetAnimation("meleeAttack").Stop();
		GetAnimation("meleeBackstab").Stop();
		GetAnimation("rangedBackstab").Stop();
		GetAnimation("impBackstab").Stop();
		GetAnimation("skeletonBackstab").Stop();
		GetAnimation("trollBackstab").Stop();
		GetAnimation("orcBackstab").Stop();
		GetAnimation("yetiMeleeBackStab").Stop();
	}
	
	private void OnStartBackStab(EEvents id, object data)
	{
		// Null data plays nothing. The target's type picks the clip and the first matching test
		// wins; any other non-null type falls through to direDuckBackStab.
		if (data == null)
		{
			return;
		}
		
		if (data is CMeleeEnemyActor)
		{
			GetAnimation("meleeBackstab").Play();
		}
		else if (data is CRangedEnemyActor)
		{
			GetAnimation("rangedBackstab").Play();
		}
		else if (data is CTankEnemyActor || data is CThugEnemyActor)
		{
			GetAnimation("impBackstab").Play();
		}
		else if (data is CTrollHunterActor || data is CTrollStunnerActor)
		{
			GetAnimation("trollBackstab").Play();
		}
		else if (data is CSkeletonArcherActor)
		{
			GetAnimation("skeletonBackstab").Play();
		}
		else if (data is CBerserkerActor)
		{
			GetAnimation("orcBackstab").Play();
		}
		else if (data is CSpectreActor)
		{
			GetAnimation("beeBackstab").Play();
		}
		else if (data is CGnollEnemyActor)
		{
			GetAnimation("chimpanzeeBackStab").Play();
		}
		else if (data is CGnollCommanderEnemyActor)
		{
			GetAnimation("gorillaBackStab").Play();
		}
		else if(data is CYetiActor)
		{
			GetAnimation("yetiMeleeBackStab").Play();
		}
		else
		{
			GetAnimation("direDuckBackStab").Play();
		}
	}
	
	private void OnStartCooldownSkill(EEvents id, object data)
	{ 
		GetAnimation("cooldownSkill").Play();
	}
	
	private void OnEndCooldownSkill(EEvents id, object data)
	{
		GetAnimation("cooldownSkill").Stop();
		// Resumes the walk variant if the hero is still moving; when standing, nothing is
		// restarted here.
		PlayWalkAnimation();
	}
	
	private void OnStartSuperSkill(EEvents id, object data)
	{
		// Bomb skills play no clip here, so this class also raises no ON_SUPER_SKILL_ANIMATION_END
		// for them.
		if (data is CSkillSuperBomb || data is CSkillHolyBomb)
		{
			return;
		}
		
		GetAnimation("superSkill").Play();
		// The clip's last frame is divided by 24 to give the delay in seconds: a last frame of 48
		// fires the end event after 2 seconds.
		CallAsync(GetAnimation("superSkill").GetLastFrame() / 24f,
				  () => Actor.TriggerEvent(EEvents.ON_SUPER_SKILL_ANIMATION_END));
	}
	
	#region Status
	private void OnDead(EEvents id, object data)
	{
		GetAnimation("death").Play();
	}
	
	private void OnRevived(EEvents id, object data)
	{
		GetAnimation("death").Stop();
		// getUp plays over the restored idle, which matches the grab flag.
		GetAnimation("getUp").Play();

		PlayIdle();
	}
	
	private void OnRolling(EEvents id, object data)
	{
		GetAnimation("roll").Play();
	}
	
	private void OnInterruptRoll(EEvents id, object data)
	{
		GetAnimation("roll").Stop();
	}

    private void OnInterrupt(EEvents id, object data)
    {
		GetAnimation("holdIdle").Stop();
    }

	private void OnKnockback(EEvents id, object data)
    {
        GetAnimation("knockback").Play();
    }
	
	private void OnTiredStart(EEvents id, object data)
	{
		// Tiredness cancels a roll, and a moving hero swaps the plain walk for tiredWalk.
		GetAnimation("roll").Stop();
		m_tired = true;
		
		if (m_isWalking)
		{
			GetAnimation("walk").Stop();
			GetAnimation("tiredWalk").Play();
		}
	}
	
	private void OnTiredEnd(EEvents id, object data)
	{
		// Every walk variant is stopped before the flag clears. PlayWalkAnimation then chooses
		// again, which can land on slowWalk when on mud.
		GetAnimation("walk").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("tiredWalk").Stop();
		m_tired = false;
		
		if (m_isWalking)
		{
			PlayWalkAnimation();
		}
	}
	
	private void OnChestOpen(EEvents id, object data)
	{
		GetAnimation("openChest").Play();
	}
    #endregion
 
    #region Ride Events
	private void RideIn(EEvents id, object data) 
	{
		// The vehicle type in data picks the seated pose. RideOut stops the clip chosen by the
		// same tests, and any other data is ignored.
		if (data is CCupVehicle) 
		{ 
			GetAnimation("inCupIdle").Play();
		}
		else if (data is CSheepTurretVehicle) 
		{ 
			GetAnimation("inCannonIdle").Play();
		}
		else if (data is CDinoVehicle)
		{ 
			GetAnimation("dinoRideIdle").Play();
		}
	}

	private void RideOut(EEvents id, object data) 
	{
		if (data is CCupVehicle) 
		{ 
			GetAnimation("inCupIdle").Stop();
		}
		else if (data is CSheepTurretVehicle)
		{ 
			GetAnimation("inCannonIdle").Stop();
		}
		else if (data is CDinoVehicle)
		{ 
			GetAnimation("dinoRideIdle").Stop();
		}
	}
    #endregion

    #region Menu Events
	private void LobbyIdle(EEvents id, object data) 
	{
		GetAnimation("lobbyIdle").Play();
	}
    #endregion

    public void EnterEnvironmentArea(EEvents id, object data)
    {
		// Only objects that CNetwork.IsMine reports as owned track mud; elsewhere these events
		// change nothing.
		if (!CNetwork.IsMine(gameObject))
		{
			return;
		}

		m_onMud = true;
		
		// slowWalk starts only when the plain walk is playing; a grab or tired walk keeps running,
		// and PlayWalkAnimation applies mud on its next call.
		if (GetAnimation("walk").IsPlaying())
		{
            GetAnimation("slowWalk").Play();
        }
    }

    public void ExitEnvironmentArea(EEvents id, object data)
    {
		if (!CNetwork.IsMine(gameObject))
		{
			return;
		}

		m_onMud = false;
		
		// Swaps back to the plain walk only when slowWalk is the active clip.
		if (GetAnimation("slowWalk").IsPlaying())
		{
			GetAnimation("slowWalk").Stop();
			GetAnimation("walk").Play();
        }
    }
    #endregion
}
