/*
 * Drives the mage's animations from actor events: OnStart subscribes handlers that play or stop
 * named clips fetched with GetAnimation. Five flags record walking, grabbing, ray casting,
 * tiredness and mud. The walk and idle handlers read these flags to pick one variant, so any
 * handler that changes a flag must also swap the walk or idle clip that is running. Some events
 * are handled inline by lambdas. The status, vehicle and environment handlers inspect the event
 * data or ownership before acting.
 */
using UnityEngine;

public class CMageAnimationEngine : CNetworkedAnimationEngine
{
	/// <summary>
	/// Set by StartGrab and EndGrab and cleared only by GrabInterrupt, which EndThrow also reaches.
	/// While it is set, idling and walking use the grab clips.
	/// </summary>
	private bool m_isGrabing;
	private bool m_isWalking;
	private bool m_isCastingRay;
	private bool m_tired;
	/// <summary>
	/// Changed only on the owning instance (see EnterEnvironmentArea). It selects slowWalk only
	/// when no higher-priority walk variant applies.
	/// </summary>
	private bool m_onMud;
	
	protected override void OnStart()
	{
		Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);

		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, OnStartAttack);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnStopAttack);

		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, OnStartCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, OnStartSuperSkill);

		Actor.RegisterCallback(EEvents.ON_REVIVE, OnRevived);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDead);

		Actor.RegisterCallback(EEvents.ON_ROLLING, OnRolling);
		Actor.RegisterCallback(EEvents.ON_ROLL_INTERRUPT, OnInterruptRoll);

		Actor.RegisterCallback(EEvents.ON_KNOCKBACK_START, OnKnockback);

		Actor.RegisterCallback(EEvents.ON_GRAB_START, StartGrab);
		Actor.RegisterCallback(EEvents.ON_GRAB_END, EndGrab);
		Actor.RegisterCallback(EEvents.ON_THROW_START, StartThrow);
		Actor.RegisterCallback(EEvents.ON_THROW_END, EndThrow);
		Actor.RegisterCallback(EEvents.ON_GRAB_INTERRUPT, GrabInterrupt);
		
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_START, OnTiredStart);
		Actor.RegisterCallback(EEvents.ON_HERO_TIRED_END, OnTiredEnd);

		Actor.RegisterCallback(EEvents.OPEN_CHEST, OnChestOpen);

		Actor.RegisterCallback(EEvents.RIDING_IN, RideIn);
		Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);
		
		Actor.RegisterCallback(EEvents.LOBBY_IDLE, LobbyIdle);

		Actor.RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_RELEASE, RayOfAwesomeStart);
		Actor.RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_END, RayOfAwesomeEnd);

		// All flags are still false here, so PlayIdle starts the plain idle clip.
		PlayIdle();
		
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);

		Actor.RegisterCallback(EEvents.ENTER_ENVIRONMENT, EnterEnvironmentArea);
		Actor.RegisterCallback(EEvents.EXIT_ENVIRONMENT, ExitEnvironmentArea);
		
		Actor.RegisterCallback(EEvents.START_RAISING_HERO, (EEvents id, object data) => GetAnimation("helpingIdle").Play());
		Actor.RegisterCallback(EEvents.STOP_RAISING_HERO, (EEvents id, object data) => GetAnimation("helpingIdle").Stop());
		
		// Every hit plays hitTaken, whatever kind of hit it is.
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, (EEvents id, object data) => GetAnimation("hitTaken").Play());
	}
	
	void StatusEnter(EEvents id, object data) 
	{
		// Only a stun status affects animation. The IsPlaying check keeps stunIdle from restarting
		// when a second stun arrives while one is active.
		if (data is CStunnedStatus)
		{
			if (!GetAnimation("stunIdle").IsPlaying())
			{
				GetAnimation("stunIdle").Play();
			}
		}
	}
	
	void StatusExit(EEvents id, object data) 
	{
		// The check is deferred by 0.01 seconds, and stunIdle is stopped only if no stun remains
		// on the actor, so overlapping stuns keep the clip running until the last one ends. The
		// null check covers the actor being gone when the delayed call runs.
		CallAsync(0.01f, () => 
		{
			if (Actor != null && !Actor.HasStatus<CStunnedStatus>() && data is CStunnedStatus)
			{
				if (GetAnimation("stunIdle").IsPlaying())
				{
					GetAnimation("stunIdle").Stop();
				}
			}
		});
	}
	
	void RayOfAwesomeStart(EEvents id, object data)
	{
		m_isCastingRay = true;
		float stime;
		// The current time of the walk or idle clip being replaced is passed to Play of the
		// matching ray variant, carrying the playback position across.
		if (m_isWalking)
		{
			stime = GetAnimation("walk").GetTime();
			GetAnimation("rayOfAwesomeWalk").Play(stime);
		}
		else
		{
			stime = GetAnimation("idle").GetTime();
			GetAnimation("rayOfAwesomeIdle").Play(stime);
		}
	}
	
	void RayOfAwesomeEnd(EEvents id, object data)
	{
		m_isCastingRay = false;
		float stime;
		// Reverses the hand-over by passing the ray variant's time to the plain walk or idle clip.
		// Both ray variants are then stopped, whichever one was running.
		if (m_isWalking)
		{
			stime = GetAnimation("rayOfAwesomeWalk").GetTime();
			GetAnimation("walk").Play(stime);
		}
		else
		{
			stime = GetAnimation("rayOfAwesomeIdle").GetTime();
			GetAnimation("idle").Play(stime);
		}
		
		GetAnimation("rayOfAwesomeIdle").Stop();
		GetAnimation("rayOfAwesomeWalk").Stop();
	}
	
	/// <summary>
	/// Picks one idle clip by priority: grabbing beats ray casting, and plain idle is the fallback.
	/// Tiredness and mud have no idle variant.
	/// </summary>
	void PlayIdle()
	{
		// Stopping all three idle clips first leaves only the chosen one running.
		StopIdle();
		
		if (m_isGrabing)
		{
			GetAnimation("grabIdle").Play();
		}
		else if (m_isCastingRay)
		{
			GetAnimation("rayOfAwesomeIdle").Play();
		}
		else
		{
			GetAnimation("idle").Play();
		}
	}
	
	void StopIdle()
	{
		GetAnimation("idle").Stop();
		GetAnimation("grabIdle").Stop();
		GetAnimation("rayOfAwesomeIdle").Stop();
	}
	
	void OnStartWalkingCallback(EEvents id, object data)
	{
		m_isWalking = true;
		
		// Walk priority is grab, tired, ray, mud, then plain walk. For example, a tired mage on
		// mud plays tiredWalk.
		if (m_isGrabing)
		{
			GetAnimation("grabWalk").Play();
		}
		else if (m_tired)
		{
			GetAnimation("tiredWalk").Play();
		}
		else if (m_isCastingRay)
		{
			GetAnimation("rayOfAwesomeWalk").Play();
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
	
	void OnStopWalkingCallback(EEvents id, object data)
	{
		m_isWalking = false;
		
		// Every walk variant is stopped, since any of them may be the one running.
		GetAnimation("slowWalk").Stop();
		GetAnimation("walk").Stop();
		GetAnimation("grabWalk").Stop();
		GetAnimation("rayOfAwesomeWalk").Stop();
		GetAnimation("tiredWalk").Stop();
		
		PlayIdle();
	}
	
	void OnStartAttack(EEvents id, object data)
	{
		GetAnimation("attack").Play();
	}
	
	void OnStopAttack(EEvents id, object data)
	{
		GetAnimation("attack").Stop();
	}
	
	void OnStartCooldownSkill(EEvents id, object data)
	{
		GetAnimation("cooldownSkill").Play();
	}
	
	void OnStartSuperSkill(EEvents id, object data)
	{	
		GetAnimation("superSkill").Play();
	}
	
	void OnDead(EEvents id, object data)
	{
		GetAnimation("death").Play();
	}
	
	void OnRevived(EEvents id, object data)
	{
		GetAnimation("death").Stop();
		// getUp plays, and then the idle clip chosen from the current flags.
		GetAnimation("getUp").Play();
		
		PlayIdle();
	}
	
	void OnRolling(EEvents id, object data)
	{
		GetAnimation("roll").Play();
	}
	
	void OnInterruptRoll(EEvents id, object data)
	{
		GetAnimation("roll").Stop();
	}
	
	void OnKnockback(EEvents id, object data)
	{
		GetAnimation("knockback").Play();
	}
	
	void StartGrab(EEvents id, object data)
	{
		m_isGrabing = true;
		GetAnimation("grab").Play();
	}
	
	void EndGrab(EEvents p_id, object p_data)
	{
		// The grab flag stays set after the grab motion ends, so PlayIdle selects grabIdle and
		// moving continues as grabWalk.
		m_isGrabing = true;
		PlayIdle();
		
		GetAnimation("grab").Stop();
		
		if (m_isWalking)
		{
			GetAnimation("grabWalk").Play();
		}
	}
	
	void StartThrow(EEvents id, object data)
	{
		GetAnimation("throw").Play();
	}
	
	void EndThrow(EEvents p_id, object p_data)
	{
		// Returns to an idle clip and stops grabWalk. GrabInterrupt then clears the grab flag and
		// restores plain idle, plus walk if moving.
		PlayIdle();
		
		GetAnimation("grabWalk").Stop();
		
		GrabInterrupt(p_id, p_data);
	}

	void GrabInterrupt(EEvents p_id, object p_data)
	{
		m_isGrabing = false;
		
		GetAnimation("throw").Stop();
		GetAnimation("grabIdle").Stop();
		GetAnimation("grab").Stop();
		// Plain idle always plays here; the walk swap happens only while moving.
		GetAnimation("idle").Play();
		
		if (m_isWalking)
		{
			GetAnimation("grabWalk").Stop();
			GetAnimation("walk").Play();
		}
	}
	
	void OnTiredStart(EEvents id, object data)
	{
		// A roll in progress is cut when tiredness starts.
		GetAnimation("roll").Stop();
		
		m_tired = true;
		// Only a running walk is swapped now. Otherwise tiredWalk is picked by the next
		// start-walking event.
		if (m_isWalking)
		{
			GetAnimation("walk").Stop();
			GetAnimation("slowWalk").Stop();
			GetAnimation("tiredWalk").Play();
		}
	}
	
	void OnTiredEnd(EEvents id, object data)
	{
		
		GetAnimation("tiredWalk").Stop();
		
		m_tired = false;
		// When tiredness ends, walking falls back to the plain walk clip even if the mud or ray
		// flag is set.
		if (m_isWalking)
		{
			GetAnimation("walk").Play();
		}
	}
	
	void OnChestOpen(EEvents id, object data)
	{
		GetAnimation("openChest").Play();
	}

	void RideIn(EEvents id, object data)
	{
        // The vehicle type in data picks the riding idle clip; any other type plays nothing.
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
	
	public void EnterEnvironmentArea(EEvents id, object data)
	{
		// Only the owning instance changes the mud flag and the walk clips.
		if (!CNetwork.IsMine(gameObject)) { return; }
		
		m_onMud = true;
		// The switch happens only while plain walk is running, and slowWalk starts here without
		// walk being stopped.
		if (GetAnimation("walk").IsPlaying())
		{
			GetAnimation("slowWalk").Play();
		}
	}

	
	public void ExitEnvironmentArea(EEvents id, object data)
	{
		if (!CNetwork.IsMine(gameObject)) { return; }
		
		m_onMud = false;
		// Walk is restored only if slowWalk was running.
		if (GetAnimation("slowWalk").IsPlaying())
		{
			GetAnimation("slowWalk").Stop();
			GetAnimation("walk").Play();
		}
	}
}
