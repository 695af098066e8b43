/*
 * Drives the claws rogue hero's animation clips from actor events, using flags for grabbing,
 * walking, tiredness and attacking to choose which idle or walk variant plays. Handlers set or
 * clear a flag and then call PlayIdle or PlayWalkAnimation, which read those flags, so the flag
 * change must come first. Update polls CHeroInputBrain each frame to fall back to idle after an
 * attack. CallAsync defers the stun exit check and the super skill end event.
 */
using UnityEngine;

public class CRogueClawsAnimationEngine : CNetworkedAnimationEngine
{
	#region Variables
	/// <summary>
	/// Grab start, deploy and end all set this flag, and only GrabInterrupt clears it; while it is
	/// true, idle and walk use the grab variants.
	/// </summary>
	bool m_isGrabing 	= false;
	bool m_isWalking 	= false;
	/// <summary>
	/// Makes a moving hero use tiredWalk unless a grab is active.
	/// </summary>
	bool m_tired 		= false;
	/// <summary>
	/// Set by OnStartAttack and cleared by Update once the input brain reports no attack.
	/// </summary>
	bool m_isAttacking 	= false;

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
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_START,			OnTiredStart);
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_END,			OnTiredEnd);
		Actor.RegisterCallback(EEvents.OPEN_CHEST,					OnChestOpen);
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER,				StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT,				StatusExit);
		Actor.RegisterCallback(EEvents.RIDING_IN,					RideIn);
        Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);
		Actor.RegisterCallback(EEvents.LOBBY_IDLE, LobbyIdle);
		
		PlayIdle();
	}

	protected override void Update()
	{
		base.Update();
		
		// Expects a CHeroInputBrain on the same object. Clearing the flag limits the idle restore
		// to one call per attack.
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
		// Ignores statuses that are not stuns, and does not restart stunIdle when it is already
		// playing.
		if (data is CStunnedStatus && !GetAnimation("stunIdle").IsPlaying())
		{
			GetAnimation("stunIdle").Play();
		}
	}

	private void StatusExit(EEvents id, object data)
	{
		// After a 0.01-second delay, stunIdle stops only if the actor holds no CStunnedStatus at
		// all, so overlapping stuns keep it looping until the last one ends. The Actor null check
		// covers the object being gone by then.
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
		// the plain idle and then plays the grab clip.
		PlayIdle();
		m_isGrabing = true;
		GetAnimation("grab").Play();
	}

	private void DeployGrab(EEvents p_id, object p_data)
	{
		// Reacts only when no grab is in progress, so it does nothing after StartGrab unless
		// GrabInterrupt ran in between. For bomb targets it refreshes the pose into grabWalk or
		// grabIdle.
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
		// Keeps the grab flag set, so the pose chosen below is grabWalk or grabIdle.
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
		// The flag is still set, so PlayIdle first starts grabIdle. GrabInterrupt then stops it
		// and every grab clip, clears the flag, and plays idle, plus walk if moving.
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

		if (m_isWalking)
		{
			GetAnimation("walk").Play();
		}
	}

	#endregion

	#region Animations
	private void PlayIdle()
	{
		// Stopping both idles first leaves only the one that matches the grab flag.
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
		// Does nothing while standing. Otherwise the first true flag wins: grabWalk, then
		// tiredWalk, then walk, so grabbing while tired gives grabWalk.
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
		// Each walk variant is stopped because any of them could be active.
		GetAnimation("walk").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("tiredWalk").Stop();
		PlayIdle();
	}
	
	private void OnStartAttack(EEvents id, object data)
	{
		// The idle loops stop so the attack clip plays alone; Update brings idle back when the
		// input brain stops attacking.
		StopIdle();

		m_isAttacking = true;
		GetAnimation("attack").Play();
	}
	
	private void OnStopAttack(EEvents id, object data)
	{
		GetAnimation("attack").Stop();
	}
		
	private void OnStartMeleeAttack(EEvents id, object data)
	{
		GetAnimation("meleeAttack").Play();
	}
	
	private void OnStopMeleeAttack(EEvents id, object data)
	{
		// Stops the melee swing together with every backstab clip that OnStartBackStab can pick.
		GetAnimation("meleeAttack").Stop();
		GetAnimation("meleeBackstab").Stop();
		GetAnimation("rangedBackstab").Stop();
		GetAnimation("impBackstab").Stop();
		GetAnimation("skeletonBackstab").Stop();
		GetAnimation("trollBackstab").Stop();
		GetAnimation("orcBackstab").Stop();
	}
	
	private void OnStartBackStab(EEvents id, object data)
	{
		// A null target plays nothing. The first matching type test wins, and every other type
		// falls back to orcBackstab.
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
		else
		{
			GetAnimation("orcBackstab").Play();
		}
	}
	
	private void OnStartCooldownSkill(EEvents id, object data)
	{ 
		GetAnimation("cooldownSkill").Play();
	}
	
	private void OnEndCooldownSkill(EEvents id, object data)
	{
		GetAnimation("cooldownSkill").Stop();
		// Restarts the walk variant only when the hero is moving; otherwise nothing plays here.
		PlayWalkAnimation();
	}
	
	private void OnStartSuperSkill(EEvents id, object data)
	{
		// Bomb skills skip both the clip and the deferred end event.
		if (data is CSkillSuperBomb || data is CSkillHolyBomb)
		{
			return;
		}
		
		GetAnimation("superSkill").Play();
		// The delay is the last frame divided by 24: a last frame of 36 sends
		// ON_SUPER_SKILL_ANIMATION_END after 1.5 seconds.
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
	
	private void OnKnockback(EEvents id, object data)
    {
        GetAnimation("knockback").Play();
    }
	
	private void OnTiredStart(EEvents id, object data)
	{
		// Tiredness cancels a roll, and a moving hero switches from walk to tiredWalk.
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
		// All walk variants stop before the flag clears, then PlayWalkAnimation chooses again from
		// the remaining flags.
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
		// The vehicle type picks the seated pose. RideOut uses the same tests, and any other ride
		// data is ignored.
		if (data is CCupVehicle) 
		{ 
			GetAnimation("inCupIdle").Play();
		}
		else if (data is CSheepTurretVehicle) 
		{ 
			GetAnimation("inCannonIdle").Play();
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
	}
	#endregion

	#region Menu Events
	private void LobbyIdle(EEvents id, object data) 
	{
		GetAnimation("lobbyIdle").Play();
	}
	#endregion
	#endregion
}
