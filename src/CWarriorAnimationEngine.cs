/*
 * Drives a warrior hero's animations from actor events registered in OnStart. Movement, shield,
 * grab, tiredness and mud each set a flag, and PlayWalkingAnimation and StopWalkingAnimation turn
 * those flags into one walk variant. Handlers that change a flag therefore stop the current
 * variant, change the flag, then replay. The stun exit is deferred through CallAsync and
 * rechecked. Mud enter and exit only act where CNetwork.IsMine holds for this gameObject.
 */
using UnityEngine;

public class CWarriorAnimationEngine : CNetworkedAnimationEngine {
	private bool m_walking;
	private bool m_shieldIsUp;
	private float startChargeTime;
	/// <summary>
	/// Set by StartGrab and GrabEnd, cleared by StartThrow and GrabInterrupt; when set it outranks
	/// every other walk variant.
	/// </summary>
	private bool m_grabing;
	private bool m_tired;
	/// <summary>
	/// Set only by EnterEnvironmentArea and cleared by ExitEnvironmentArea; it has the lowest
	/// priority of the walk flags.
	/// </summary>
	private bool m_onMud;

	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_WARRIOR_LIGHT_ATTACK, new DActorSystemEvent(OnLightAttack));
		Actor.RegisterCallback(EEvents.ON_WARRIOR_HEAVY_ATTACK, new DActorSystemEvent(OnHeavyAttack));
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(OnStartCooldownSkill));
		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, new DActorSystemEvent(OnStartSuperSkill));
		Actor.RegisterCallback(EEvents.ON_ROLLING, new DActorSystemEvent(OnRolling));
		Actor.RegisterCallback(EEvents.ON_ROLL_INTERRUPT, new DActorSystemEvent(OnInterruptRoll));
		Actor.RegisterCallback(EEvents.ON_REVIVE, new DActorSystemEvent(OnRevived));
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDead));
		Actor.RegisterCallback(EEvents.ON_KNOCKBACK_START, new DActorSystemEvent(OnKnockback));
		Actor.RegisterCallback(EEvents.ON_RAISE_SHIELD, new DActorSystemEvent(RaiseShield));
		Actor.RegisterCallback(EEvents.ON_LOWER_SHIELD, new DActorSystemEvent(LowerShield));
		Actor.RegisterCallback(EEvents.ON_GRAB_START, new DActorSystemEvent(StartGrab));
		Actor.RegisterCallback(EEvents.ON_GRAB_END, new DActorSystemEvent(GrabEnd));
		Actor.RegisterCallback(EEvents.ON_THROW_START, new DActorSystemEvent(StartThrow));
		Actor.RegisterCallback(EEvents.ON_GRAB_INTERRUPT, new DActorSystemEvent(GrabInterrupt));
		Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttacking));
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_START, new DActorSystemEvent(OnTiredStart));
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_END, new DActorSystemEvent(OnTiredEnd));
		Actor.RegisterCallback(EEvents.OPEN_CHEST, new DActorSystemEvent(OnChestOpen));
		Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
		Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));
		Actor.RegisterCallback(EEvents.LOBBY_IDLE, new DActorSystemEvent(LobbyIdle));
		GetAnimation("idle").Play();
		m_walking = false;

		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
		Actor.RegisterCallback(EEvents.ENTER_ENVIRONMENT, new DActorSystemEvent(EnterEnvironmentArea));
		Actor.RegisterCallback(EEvents.EXIT_ENVIRONMENT, new DActorSystemEvent(ExitEnvironmentArea));

		// Inline delegates: starting and stopping raising a hero toggles helpingIdle, and any hit
		// plays hitTaken.
		Actor.RegisterCallback(EEvents.START_RAISING_HERO, delegate(EEvents id, System.Object data) {
			GetAnimation("helpingIdle").Play();
		});
		Actor.RegisterCallback(EEvents.STOP_RAISING_HERO, delegate(EEvents id, System.Object data) {
			GetAnimation("helpingIdle").Stop();
		});
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, delegate(EEvents id, System.Object data) {
			GetAnimation("hitTaken").Play();
		});
	}

	void StatusEnter(EEvents id, object data)
	{
		// The IsPlaying check keeps a second stun that enters while one is active from restarting
		// stunIdle.
		if (data is CStunnedStatus && !GetAnimation("stunIdle").IsPlaying())
		{
			GetAnimation("stunIdle").Play();
		}
	}

	void StatusExit(EEvents id, object data)
	{
		// The stop is deferred by 0.01f through CallAsync, so the conditions are tested when the
		// op runs rather than during this event. Actor is tested for null first. stunIdle only
		// stops once the actor has no CStunnedStatus left, so if one of two overlapping stuns
		// ends, stunIdle keeps playing.
		CallAsync(0.01f, new AsyncOp(delegate {
			if (Actor != null && !Actor.HasStatus<CStunnedStatus>() && data is CStunnedStatus && GetAnimation("stunIdle").IsPlaying())
			{
				GetAnimation("stunIdle").Stop();
			}
		}));
	}

	void GrabInterrupt(EEvents p_id, object p_data)
	{
		m_grabing = false;
		GetAnimation("throw").Stop();
		GetAnimation("grabIdle").Stop();
		GetAnimation("grab").Stop();
		GetAnimation("idle").Play();
		// When moving, grabWalk is swapped directly for plain walk, without going through
		// PlayWalkingAnimation.
		if(m_walking) {
			GetAnimation("grabWalk").Stop();
			GetAnimation("walk").Play();
		}
	}

	void GrabEnd(EEvents id, object data)
	{
		m_grabing = true;
	}

	void OnStopAttacking(EEvents p_id, object p_data)
	{
		GetAnimation("lightAttack").Stop();
		GetAnimation("heavyAttack").Stop();
	}
	
	void OnStartWalkingCallback(EEvents p_id, object p_data)
	{
		m_walking = true;
		PlayWalkingAnimation();
	}

	void OnStopWalkingCallback(EEvents p_id, object p_data)
	{
		m_walking = false;
		StopWalkingAnimation();
	}

	void PlayWalkingAnimation()
	{
		// Flags are checked in a fixed priority: grab, shield, tired, mud, then plain walk. For
		// example, tired with the shield up plays blockWalk, not tiredWalk. Only the grab branch
		// also stops the grab animation.
		if (m_grabing)
		{
			GetAnimation("grabWalk").Play();
			GetAnimation("grab").Stop();
		}
		else if(m_shieldIsUp) {
			GetAnimation("blockWalk").Play();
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

	void StopWalkingAnimation()
	{
		// walk and slowWalk are always stopped; only one of grabWalk, blockWalk or tiredWalk is
		// stopped, chosen by the same priority as PlayWalkingAnimation. This must run before the
		// flags change so it stops the variant that was actually started.
		GetAnimation("walk").Stop();
		GetAnimation("slowWalk").Stop();
		if (m_grabing)
		{
			GetAnimation("grabWalk").Stop();
		}
		else if (m_shieldIsUp)
		{
			GetAnimation("blockWalk").Stop();
		}
		else if (m_tired)
		{
			GetAnimation("tiredWalk").Stop();
		}
	}

	void OnStartCooldownSkill(EEvents p_id, object p_data)
	{
		GetAnimation("cooldownSkill").Play();
	}

	void OnStartSuperSkill(EEvents id, object data)
	{
		// A CSkillCharge payload plays charge; any other payload, null included, plays taunt.
		if (data is CSkillCharge)
		{
			GetAnimation ("charge").Play();
		}
		else
		{
			GetAnimation ("taunt").Play();
		}
	}

	void OnLightAttack(EEvents id, object data)
	{
		GetAnimation("lightAttack").Play();
	}

	void OnHeavyAttack(EEvents id, object data)
	{
		GetAnimation("heavyAttack").Play();
	}

	void OnRolling(EEvents id, object data)
	{
		GetAnimation("roll").Play();
	}

	void OnInterruptRoll(EEvents id, object data)
	{
		GetAnimation("roll").Stop();
	}

	void OnRevived(EEvents id, object data)
	{
		GetAnimation("death").Stop();
		GetAnimation("getUp").Play();
	}

	void OnDead(EEvents id, object data)
	{
		GetAnimation("death").Play();
	}

	void OnKnockback(EEvents id, object data)
	{
		GetAnimation("knockback").Play();
	}

	protected void RaiseShield(EEvents id, object data)
	{
		GetAnimation("blockIdle").Play();
		// While moving, plain and tired walk are stopped and blockWalk takes over; the flag is set
		// afterwards, so later walk changes pick blockWalk.
		if(m_walking) {
			GetAnimation("walk").Stop();
			GetAnimation("tiredWalk").Stop();
			GetAnimation("blockWalk").Play();
		}
		m_shieldIsUp = true;
	}
	
	protected void LowerShield(EEvents id, object data)
	{
		GetAnimation("idle").Play();
		GetAnimation("blockWalk").Stop();
		// The flag is cleared before PlayWalkingAnimation so the replay picks the next variant by
		// priority, e.g. tiredWalk if still tired.
		m_shieldIsUp = false;
		if(m_walking) {
			PlayWalkingAnimation();
		}
	}

	void StartGrab(EEvents id, object data)
	{
		m_grabing = true;
		GetAnimation("grabIdle").Play();
		GetAnimation("grab").Play();
		if(m_walking) {
			GetAnimation("grabWalk").Play();
		}
	}

	void StartThrow(EEvents id, object data)
	{
		m_grabing = false;
		GetAnimation("throw").Play();
		GetAnimation("idle").Play();
		GetAnimation("grabWalk").Stop();
		GetAnimation("grabIdle").Stop();
	}

	void OnTiredStart(EEvents id, object data)
	{
		// The stop runs while m_tired is still false, so it stops the variant chosen under the old
		// flags. For example, walking plainly when tiredness starts stops walk, then plays
		// tiredWalk if still moving.
		GetAnimation("roll").Stop();
		StopWalkingAnimation();
		m_tired = true;
		if (m_walking)
		{
			PlayWalkingAnimation();
		}
	}

	void OnTiredEnd(EEvents id, object data)
	{
		// m_tired is still true here, so tiredWalk is stopped (unless grab or shield outranks it)
		// before walking replays without it.
		StopWalkingAnimation();
		m_tired = false;
		if (m_walking)
		{
			PlayWalkingAnimation();
		}
	}

	void OnChestOpen(EEvents id, object data)
	{
		GetAnimation("openChest").Play();
	}

	void RideIn(EEvents id, object data)
	{
		// CCupVehicle, CSheepTurretVehicle and CDinoVehicle each have their own idle; any other
		// data, null included, plays nothing.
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

	void RideOut(EEvents id, object data)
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

	void LobbyIdle(EEvents id, object data)
	{
		GetAnimation("lobbyIdle").Play();
	}

	/////////////////////////////////////////////////////////////////////////////////////////
	// Environment section
	/////////////////////////////////////////////////////////////////////////////////////////

	public void EnterEnvironmentArea(EEvents id, object data)
	{
		// Only where CNetwork.IsMine holds for this gameObject is mud tracked; elsewhere m_onMud
		// stays false.
		if(!CNetwork.IsMine(gameObject)) return;

		m_onMud = true;
		// slowWalk starts at once only if plain walk is already playing; otherwise m_onMud takes
		// effect on the next PlayWalkingAnimation.
		if (GetAnimation("walk").IsPlaying())
		{
			GetAnimation ("slowWalk").Play ();
		}

	}

	public void ExitEnvironmentArea(EEvents id, object data)
	{
		if(!CNetwork.IsMine(gameObject)) return;

		m_onMud = false;
		// Reverts to walk only when slowWalk is actually playing.
		if (GetAnimation("slowWalk").IsPlaying())
		{
			GetAnimation("slowWalk").Stop();
			GetAnimation ("walk").Play ();
		}
	}
}
