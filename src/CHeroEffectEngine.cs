/*
 * Drives the visual and audio feedback for a hero and for two world objects. It subscribes to
 * actor and game events and plays named effect slots through CFxManager. CHeroEffectEngine
 * registers its handlers in Awake. It then turns status enters and exits, hits, deaths, revives,
 * banner holds and mud areas into linked effects, keeping their handles in fields so the matching
 * exit event can stop them. Ring, HUD, colour and aura changes go through CNetwork.Call to RPC
 * methods so each peer applies them, while DM hit and death feedback is sent to the server.
 * CIceCubeEffectEngine and CIceFrogAreaEffectEngine play one-shot and looping effects for their
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;

// Needed to implicitly refer to effect types
[CEffectSlot("OnCursed")]
[CEffectSlot("OnConfusion")]
[CEffectSlot("OnStunned")]
[CEffectSlot("OnSlow")]
[CEffectSlot("OnDMHit")]
[CEffectSlot("OnFireHitTaken")]
[CEffectSlot("OnIceHitTaken")]
[CEffectSlot("OnNormalHitTaken")]
[CEffectSlot("OnLightiningHitTaken")]
[CEffectSlot("OnDMDeath")]
[CEffectSlot("OnEnterPolymorph")]
[CEffectSlot("OnExitPolymorph")]
[CEffectSlot("OnSwapPosition")]
[CEffectSlot("OnFreeze")]
[CEffectSlot("OnStartFreeze")]
[CEffectSlot("OnExitFreeze")]
[CEffectSlot("OnHoldHealBanner")]
[CEffectSlot("OnHoldEnergyBanner")]
[CEffectSlot("OnHoldRageBanner")]
[CEffectSlot("OnInstantNextCooldown")]
[CEffectSlot("OnKillDoorPass")]
[CEffectSlot("OnTicketRevived")]
[CEffectSlot("OnRaised")]
[CEffectSlot("OnMudIdle")]
[CEffectSlot("OnMudMove")]
[CEffectSlot("OnCooldownReduction")]
public class CHeroEffectEngine : CBaseEffectEngine
{
	/// <summary>
	/// Resources path of the revive timer HUD prefab, which Awake loads and instantiates once per
	/// hero.
	/// </summary>
	private const string						s_reviveCounterPrefab = "HUD_ReviveTimer";
	/// <summary>
	/// Tint that HitTaken passes to SetColor with a duration of 0.1 on every hit.
	/// </summary>
	public Color							m_hitSlowColor;
	/// <summary>
	/// Projector that draws the ring under the hero. When it is null, ring toggles return early,
	/// but UpdatePlayerRing reads its material directly, so that call requires it to be assigned.
	/// </summary>
	public Projector						m_playerRing;
	/// <summary>
	/// Time that m_voiceTimer must reach before VoiceOver rolls for a low-health line.
	/// </summary>
	public float							m_voiceCooldown;
	protected float							m_voiceTimer;
	/// <summary>
	/// Fraction of max life compared against life divided by max life. For example, 0.25 means a
	/// roll happens only below a quarter of health.
	/// </summary>
	public float							m_lowHealthPercentage;
	/// <summary>
	/// Chance per roll, compared with Random.value, which lies in [0, 1]. A value of 0.3 succeeds
	/// about three rolls in ten.
	/// </summary>
	public float							m_lowHealthRate;


	/// <summary>
	/// Stays cyan until the SetPlayerRingColor RPC replaces it. It is read whenever the ring is
	/// enabled or updated.
	/// </summary>
	private Color							m_playerRingColor = Color.cyan;
	/// <summary>
	/// Handles to looping effects, kept so the matching status exit or RPC can stop them. A null
	/// handle means the effect is not playing, and StatusEntered relies on that to avoid starting a
	/// second copy.
	/// </summary>
	private CFxOffset						m_invFx;
	private CFxOffset						m_slowFx;
	private CFxOffset						m_stunFx;
	private CFxOffset						m_confusionFx;
	private CFxOffset						m_freezeFX;
	private CFxOffset						m_curseFx;
	private CFxOffset						m_reduxCooldownFX;
	private CFxOffset						m_instantCooldownFX;
	private CActor							heldActor;					// A banner the player is holding
	/// <summary>
	/// Effect shown for the banner in heldActor. ClearHeld stops it and clears both fields.
	/// </summary>
	private CFxOffset 						m_heldFX;
	/// <summary>
	/// Weapon objects that are shown, hidden and trail-toggled as a group. It is empty until
	/// SetWeaponObjs is called.
	/// </summary>
	private List<GameObject>				m_weaponObjs = new List<GameObject>();

	/// <summary>
	/// Mud effects. While m_onMudArea is true, StartMoving and StopMoving swap between the move and
	/// idle effects.
	/// </summary>
	private CFxOffset 						m_envMoveEffect;
	private CFxOffset 						m_envIdleEffect;
	/// <summary>
	/// Set only on the owning instance, because the environment handlers return early elsewhere. On
	/// other peers the moving handlers therefore never start mud effects.
	/// </summary>
	private bool							m_onMudArea;

	/// <summary>
	/// Instance of the revive timer prefab, parented under the hero and held at a zero local
	/// offset.
	/// </summary>
	private GameObject						m_reviveCounter;

	// --------------------------------------------------------------------------------

	public override void Awake()
	{													
		base.Awake();
		// Instantiates at the hero's local position. The placement is overwritten once the counter
		// is parented.
		var counterPrefab = (GameObject)Resources.Load(s_reviveCounterPrefab);		
		m_reviveCounter = (GameObject)GameObject.Instantiate(counterPrefab, this.transform.localPosition, Quaternion.identity);

		// Parents the counter under the first locator marked HIPS so it follows that point. If no
		// locator matches, the parent stays null and the hero root is used instead.
		var locators = GetComponentsInChildren<CEquipmentLocator>();
		for (int i = 0; i < locators.Length; ++i)
		{
			if (locators[i].m_position == EAttachmentPosition.HIPS)
			{
				m_reviveCounter.transform.parent = locators[i].transform;
				break;
			}
		}

		if (m_reviveCounter.transform.parent == null)
		{
			m_reviveCounter.transform.parent = transform;
		}

		// Zeroing after parenting puts the counter exactly on its parent. Update repeats this
		// every frame.
		m_reviveCounter.transform.localPosition = Vector3.zero;

		// Handlers are subscribed only here, so none of these events reach this class before Awake
		// has run.
		Actor.RegisterCallback(EEvents.ON_START_MOVING, StartMoving);
		Actor.RegisterCallback(EEvents.ON_STOP_MOVING, StopMoving);
		Actor.RegisterCallback(EEvents.PLAYER_ASSIGN, DropIn);
		Actor.RegisterCallback(EEvents.PLAYER_UNASSIGNED, DropOut);
		Actor.RegisterCallback(EEvents.ON_HEALED, PlayHealedEffect);
		Actor.RegisterCallback(EEvents.ON_REVIVE, Revive);
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, StartAttack);
		Actor.RegisterCallback(EEvents.ON_ROLLING, OnRoll);
		Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, StartCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, StartSuperSkill);
		Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, EndCooldownSkill);
		Actor.RegisterCallback(EEvents.ON_END_SUPER_SKILL, EndSuperSkill);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Dead);
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, HitTaken);
		Actor.RegisterCallback(EEvents.ON_KNOCKBACK_START, Knockback);
		Actor.RegisterCallback(EEvents.ON_THROW_START, Throw);
		Actor.RegisterCallback(EEvents.CHANGE_LIFE, ChangeLife);
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEntered);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusExit);
		// Throw deploy and grab interrupt both restore the weapons, while grab start and grab
		// deploy both hide them.
		Actor.RegisterCallback(EEvents.ON_THROW_DEPLOY, GrabInterrupt);
		Actor.RegisterCallback(EEvents.ON_GRAB_START, GrabStart);
		Actor.RegisterCallback(EEvents.ON_GRAB_DEPLOY, GrabStart);
		Actor.RegisterCallback(EEvents.ON_GRAB_INTERRUPT, GrabInterrupt);
		Actor.RegisterCallback(EEvents.RIDING_IN, RideStart);
		Actor.RegisterCallback(EEvents.RIDING_OUT, RideInterrupt);
		Actor.RegisterCallback(EEvents.SWAP_POSITION, PositionSwap);
		// When a banner is picked up, any banner already held is released first so its callbacks
		// and effect do not linger. The effect slot is then chosen by the banner's engine
		// subclass, and any other engine type plays nothing.
		Actor.RegisterCallback(EEvents.BANNER_ON_PLAYER_HOLD, (EEvents id, System.Object data) =>
		{
			if (heldActor != null) { ClearHeld(); } // There's already a banner held, so clear it first.

			Component comp = data as Component;
			if (comp)
			{
				var banner = comp.GetComponent<CBannerEffectEngine>();
				if (banner is CBannerEnergyEffectEngine)
				{
					m_heldFX = CFxManager.GetInstance().PlayLink(this, "OnHoldEnergyBanner", EFxControl.NetworkedWithControl);
				}
				else if (banner is CBannerHealEffectEngine)
				{
					m_heldFX = CFxManager.GetInstance().PlayLink(this, "OnHoldHealBanner", EFxControl.NetworkedWithControl);
				}
				else if (banner is CBannerRageEffectEngine)
				{
					m_heldFX = CFxManager.GetInstance().PlayLink(this, "OnHoldRageBanner", EFxControl.NetworkedWithControl);
				}
			}

			// If data is not a CActor, no release callbacks are registered. The effect then stays
			// until ClearHeld runs by another path, such as the next banner hold.
			heldActor = data as CActor;
			if (heldActor != null)
			{
				// Placing the banner on the floor or its timed destroy releases it through
				// ClearHeldEvent.
				heldActor.RegisterCallback(EEvents.BANNER_ON_FLOOR_PLACED, ClearHeldEvent);
				heldActor.RegisterCallback(EEvents.ON_TIMED_DESTROY, ClearHeldEvent);
			}
		});

		// Game-wide event that every hero receives; OnLevelUp filters it down to this hero.
		CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.HERO_LEVEL_UP, OnLevelUp);

		Actor.RegisterCallback(EEvents.ENTER_ENVIRONMENT, EnterEnvironmentArea);
		Actor.RegisterCallback(EEvents.EXIT_ENVIRONMENT, ExitEnvironmentArea);

		// Weapons are hidden while this hero is being raised and shown again when raising stops.
		Actor.RegisterCallback(EEvents.START_RAISING_HERO, (id, data) =>
		{
			DeactivateWeapons();
		});

		Actor.RegisterCallback(EEvents.STOP_RAISING_HERO, (id, data) =>
		{
			ActivateWeapons();
		});

		Actor.RegisterCallback(EEvents.HERO_PASS_KILL_DOOR, (id, data) =>
		{
			CFxManager.GetInstance().PlayLink(this, "OnKillDoorPass", EFxControl.Networked);							
		});
	}

	// --------------------------------------------------------------------------------


	public override void Start()
	{
		base.Start();
		// Only affects weapons already passed to SetWeaponObjs by the time Start runs.
		DeactivateWeaponTrail();
	}

	// --------------------------------------------------------------------------------


	protected virtual void Update()
	{
		// Runs the voice roll each frame, and re-zeroes the counter each frame so it stays on its
		// parent.
		VoiceOver();
		if (m_reviveCounter)
		{
			m_reviveCounter.transform.localPosition = Vector3.zero;
		}
	}

	// --------------------------------------------------------------------------------

	public void ClearHeldEvent(EEvents id, System.Object data)
	{
		// Adapter with the event callback signature, so the same method delegate can be both added
		// to and removed from the banner actor.
		ClearHeld();
	}

	// --------------------------------------------------------------------------------


	public void ClearHeld()
	{
		// Both halves are guarded, so calling this with nothing held does nothing.
		if (m_heldFX != null)
		{
			m_heldFX.Stop();
			m_heldFX = null;
		}

		if (heldActor != null)
		{		
			// Removal uses the same method group that was registered, so the delegates match.
			heldActor.RemoveEventCallback(EEvents.BANNER_ON_FLOOR_PLACED, ClearHeldEvent);
			heldActor.RemoveEventCallback(EEvents.ON_TIMED_DESTROY, ClearHeldEvent);
		
			heldActor = null;
		}

	}

	// --------------------------------------------------------------------------------

	public void SetPlayerRingColor(Color color)
	{
		// Sent with AllBuffered so that peers joining later also receive the colour. The RPC
		// stores the colour and then recolours the current ring material.
		CNetwork.Call("SetPlayerRingInAll", this, RPCMode.AllBuffered, color);
	}

	[CriticalRPC]
	protected void SetPlayerRingInAll(Color c)
	{
		m_playerRingColor = c;
		UpdatePlayerRing();
	}

	// --------------------------------------------------------------------------------

	public void PositionSwap(EEvents p_id, System.Object data)
	{
		CFxManager.GetInstance().PlayLink(this, "OnSwapPosition", EFxControl.Networked);
	}

	// --------------------------------------------------------------------------------

	private void OnLevelUp(EGameEvent id, params System.Object[] data) 
	{
		// data[0] must be a CGameSeat. The effect plays only when that seat's hero is this actor.
		if (data[0] is CGameSeat) 
		{
			CGameSeat gameSeat = (CGameSeat)data[0];
			if (Actor == gameSeat.GameplayInfo.Hero) 
			{
                CFxManager.StaticPlay("Players/General/LevelUp", gameObject);
                Debug.Log("=====================LEVEL UP===============\n " + this.gameObject.name);
			}
		}
	}

	// --------------------------------------------------------------------------------

	protected virtual void VoiceOver()
	{
		// Accumulates frame time. Until the timer reaches m_voiceCooldown, nothing else is
		// checked.
		m_voiceTimer += Time.deltaTime;
		if (m_voiceTimer < m_voiceCooldown)
		{
			return;
		}

		// A roll happens only when the hero is alive and below the low-health fraction. For
		// example, life 20 of max 100 gives 0.2, which passes a threshold of 0.25.
		bool playVoice = false;
		CGPLife life = GetComponent<CGPLife>();
		if (!life.IsDead())
		{
			// Both values are cast to float so the ratio stays fractional instead of using integer
			// division.
			if (((float)life.GetLife() / (float)life.GetMaxLife()) < m_lowHealthPercentage)
			{
				if (Random.value < m_lowHealthRate)
				{
					playVoice = true;
				}
			}
		}

		// On success the timer restarts from zero, giving a full cooldown. On failure it is set to
		// one second below the cooldown, so with a cooldown of 8 it becomes 7 and the next roll
		// comes about one second later.
		if (playVoice)
		{
			ResetVoiceTimer();
		}
		else
		{
			m_voiceTimer = (m_voiceCooldown - 1.0f);
		}
	}

	// --------------------------------------------------------------------------------

	private void ResetVoiceTimer()
	{
		m_voiceTimer = 0.0f;
	}

	// --------------------------------------------------------------------------------

	protected virtual void DropIn(EEvents id, object data)
	{
		// The ring turns on when a player is assigned to this hero and off when the player is
		// unassigned.
		TogglePlayerRing(true);
	}

	// --------------------------------------------------------------------------------

	protected virtual void DropOut(EEvents id, object data)
	{
		TogglePlayerRing(false);
	}

	// --------------------------------------------------------------------------------

	public void TogglePlayerRing(bool val)
	{
		// Buffered for all peers, so late joiners get the current ring state.
		CNetwork.Call("RPCTogglePlayerRing", this, RPCMode.AllBuffered, val);
	}

	[CriticalRPC]
	protected void RPCTogglePlayerRing(bool val)
	{
		// A DM machine never shows rings, and a hero without a projector also leaves the ring
		// unchanged.
		if (CMatchController.GetInstance().IsDMMachine())
		{
			return;
		}
			
		if (m_playerRing == null)
		{
			return;
		}

		if (val)
		{
			// Each enable builds a fresh Projector Multiply material, copying the current
			// _ShadowTex and applying m_playerRingColor, so the latest colour is used.
			var noballshadows = new Material(Shader.Find("Projector/Projector Multiply"));
			noballshadows.SetTexture("_ShadowTex", m_playerRing.material.GetTexture("_ShadowTex"));
			noballshadows.color = m_playerRingColor;
			m_playerRing.material = noballshadows;
			m_playerRing.enabled = true;
		}
		else
		{
			m_playerRing.enabled = false;
		}
    }

	// --------------------------------------------------------------------------------

	public void UpdatePlayerRing()
	{
		// Changes only the colour of the current material; it does not enable the ring.
		m_playerRing.material.color = m_playerRingColor;
	}

	// --------------------------------------------------------------------------------
	
	private void StartMoving(EEvents id, object data)
	{
		// In mud, starting to move replaces the idle effect with the move effect.
		if (m_onMudArea)
		{
			if (m_envIdleEffect)
			{
				m_envIdleEffect.Stop();
				m_envIdleEffect = null;
			}

			m_envMoveEffect = CFxManager.GetInstance().PlayLink(this, "OnMudMove", EFxControl.NetworkedWithControl);		
		}

	}

	// --------------------------------------------------------------------------------

	private void StopMoving(EEvents id, object data)
	{
		// Stopping always ends a move effect, then starts the idle effect only while still in mud.
		if (m_envMoveEffect)
		{
			m_envMoveEffect.Stop();
			m_envMoveEffect = null;
		}

		if (m_onMudArea)
		{
			m_envIdleEffect = CFxManager.GetInstance().PlayLink(this, "OnMudIdle", EFxControl.NetworkedWithControl);		
		}

	}

	// --------------------------------------------------------------------------------

	protected virtual void Throw(EEvents p_id, object data)
	{

	}

	// --------------------------------------------------------------------------------

	protected virtual void Knockback(EEvents p_id, System.Object data)
	{

	}

	// --------------------------------------------------------------------------------

	protected virtual void OnRoll(EEvents p_id, object data)
	{

	}

	// --------------------------------------------------------------------------------
	
	protected virtual void PlayHealedEffect(EEvents p_id, object data)
	{
        CFxManager.StaticPlay("Players/General/Player Healed", gameObject);
    }

	// --------------------------------------------------------------------------------

	protected virtual void Revive(EEvents p_id, System.Object data)
	{
		ActivateWeapons();
		// data must be a boxed bool, or the cast throws. True plays the raised effect and false
		// the ticket revive effect. Weapons hidden on death are shown again first.
		bool bRaised = (bool)data;
		if (bRaised)
		{
			CFxManager.GetInstance().PlayLink(this, "OnRaised", EFxControl.Networked);			
		}
		else
		{
			CFxManager.GetInstance().PlayLink(this, "OnTicketRevived", EFxControl.Networked);			
		}
	}

	// --------------------------------------------------------------------------------

	protected virtual void StartSuperSkill(EEvents id, System.Object data)
	{

	}

	// --------------------------------------------------------------------------------

	protected virtual void EndSuperSkill(EEvents id, System.Object data)
	{

	}

	// --------------------------------------------------------------------------------

	protected virtual void StartCooldownSkill(EEvents p_id, System.Object data)
	{

	}

	// --------------------------------------------------------------------------------

	protected virtual void EndCooldownSkill(EEvents p_id, System.Object data)
	{

	}

	// --------------------------------------------------------------------------------

	protected virtual void Dead(EEvents id, System.Object data)
	{
		// Weapons hide at zero life. The DM death feedback is requested from the server only.
		DeactivateWeapons();
		CNetwork.Call("DMDeathRPC", this, RPCMode.Server);
	}

	// --------------------------------------------------------------------------------

	[CriticalRPC]
	protected virtual void DMDeathRPC()
	{
		// Runs where the RPC is received and plays only locally, and only in DM mode.
		if (CGameDirector.GetInstance().IsDMMode())
		{
            CFxManager.GetInstance().PlayLink(this, "OnDMDeath", EFxControl.LocalOnly);
		}
	}

	// --------------------------------------------------------------------------------

	protected virtual void ChangeLife(EEvents id, object data)
	{
	}

	// --------------------------------------------------------------------------------

	protected virtual void HitTaken(EEvents p_id, System.Object data)
	{
		// A short 0.1 flash in m_hitSlowColor on any hit, whatever the data.
		SetColor(m_hitSlowColor, 0.1f);

		CDamageCmd cmd = data as CDamageCmd;

		// The DM hit request is sent even when data is not a CDamageCmd.
		CNetwork.Call("DMHitRPC", this, RPCMode.Server);

		if (cmd != null)
		{
			// Damage types not listed here play no type-specific effect.
			switch (cmd.m_type)
			{
  			case EDamageType.FIRE:
  				CFxManager.GetInstance().PlayLink(this, "OnFireHitTaken", EFxControl.Networked);
                    break;
  			case EDamageType.ICE:
  				CFxManager.GetInstance().PlayLink(this, "OnIceHitTaken", EFxControl.Networked);
                    break;
  			case EDamageType.LIGHTNING:
  				CFxManager.GetInstance().PlayLink(this, "OnLightiningHitTaken", EFxControl.Networked);
                    break;
  			case EDamageType.NORMAL:
  				CFxManager.GetInstance().PlayLink(this, "OnNormalHitTaken", EFxControl.Networked);
                    break;
			}
		}
	}

	// --------------------------------------------------------------------------------

	[CriticalRPC]
	protected virtual void DMHitRPC()
	{
		// Like DMDeathRPC, this plays local-only and only in DM mode.
		if (CGameDirector.GetInstance().IsDMMode())
		{
            CFxManager.GetInstance().PlayLink(this, "OnDMHit", EFxControl.LocalOnly);
		}
	}

	// --------------------------------------------------------------------------------


	protected virtual void StartAttack(EEvents p_id, System.Object data)
	{

	}

	// --------------------------------------------------------------------------------

	protected virtual void StatusEntered(EEvents id, System.Object data)
	{
		// A null status is ignored. Branches match by type in order, so the first matching branch
		// wins.
		if (data == null) return;

		if (data is CStatusInvincible) 	
		{
			// Invincibility shows an aura only when the status asks for feedback. The RPC goes to
			// all peers so each shows it locally.
			if (((CStatusInvincible)data).NeedFxFeedback)
			{
				CNetwork.Call("RPCToogleInvAura", this, RPCMode.All, true);			
			}
		}
		else if (data is CStatusCurse)
		{
			// The null check keeps a re-applied status from starting a second copy of its loop.
			// StatusExit clears the handle once the status is really gone.
			if (m_curseFx == null)
			{
				m_curseFx = CFxManager.GetInstance().PlayLink(this, "OnCursed", EFxControl.NetworkedWithControl);
			}
		}
		else if (data is CStunnedStatus)
		{
			if (m_stunFx == null)
			{
				m_stunFx = CFxManager.GetInstance().PlayLink(this, "OnStunned", EFxControl.NetworkedWithControl);
			}
		}
		else if (data is CStatusSlow)
		{
			if (m_slowFx == null )
			{
				m_slowFx = CFxManager.GetInstance().PlayLink(this, "OnSlow", EFxControl.NetworkedWithControl);
			}
		}
		else if (data is CStatusConfused)
		{
			if (m_confusionFx == null)
			{
				m_confusionFx = CFxManager.GetInstance().PlayLink(this, "OnConfusion", EFxControl.NetworkedWithControl);
				PlaySound("Sounds/DM/Spells/Confusion");
			}
		}
		else if (data is CStatusPolymorph)
		{
			CFxManager.GetInstance().PlayLink(this, "OnEnterPolymorph", EFxControl.Networked);
		}
		else if (data is CDMFreezeStatus)
		{
			// Freeze stops any previous loop before playing the start burst and a new loop, so
			// repeated freezes keep a single loop.
			StopAndClear(ref m_freezeFX);
			CFxManager.GetInstance().PlayLink(this, "OnStartFreeze", EFxControl.Networked);
			m_freezeFX = CFxManager.GetInstance().PlayLink(this, "OnFreeze", EFxControl.NetworkedWithControl);
		}
		else if (data is CStatusObfuscated)
		{
			NetToggleHUD(false);
			TogglePlayerRing(false);
		}
		else if (data is CStatusInstantNextCooldown)
		{
			// The effect and the cyan background are both undone by the matching exit branch.
			m_instantCooldownFX = CFxManager.GetInstance().PlayLink(this, "OnInstantNextCooldown", EFxControl.NetworkedWithControl);
			SetBackgroundColor(Color.cyan, 10000);
		}
		else if (data is CStatusCooldownChange)
		{
			m_reduxCooldownFX = CFxManager.GetInstance().PlayLink(this, "OnCooldownReduction", EFxControl.NetworkedWithControl);
		}
	}

	// --------------------------------------------------------------------------------

	[CriticalRPC]
	protected void RPCToogleInvAura(bool toogle)
	{
		if (toogle)
		{
			// AddAura and RemoveAura get the same colour and value, so the hide undoes exactly
			// what the show added.
			AddAura(Color.yellow, 10);			
			// Local-only, because this RPC already runs on every peer.
			m_invFx = CFxManager.StaticPlay("Global/Invincible", gameObject, EFxControl.LocalOnly);
		}
		else
		{
			RemoveAura(Color.yellow, 10);
			StopAndClear(ref m_invFx);
		}
	}

	// --------------------------------------------------------------------------------

	protected virtual void StatusExit(EEvents id, System.Object data)
	{
		if (data == null) return;

		if (data is CStatusInvincible)
		{
			{
				// Leaving invincibility always sends the hide RPC, whether or not entering showed
				// the aura.
				CNetwork.Call("RPCToogleInvAura", this, RPCMode.All, false);							
			}
		}
		else if (data is CStatusCurse)
		{
			// StopAndClear also nulls m_curseFx, so a later curse passes the null check in
			// StatusEntered and starts a new effect.
			CallAsync(0.01f, () =>
			{
				// Make sure the effect is only destroyed at the end of the frame, when status doesnt
				// exist anymore. This is important in the situation where the same grab status is applied
				// back to back with a single frame interval.
				if (!Actor.HasStatus<CStatusCurse>())
				{
					StopAndClear(ref m_curseFx);
				}
			});
		}
		else if (data is CStunnedStatus)
		{
			CallAsync(0.01f, () =>
			{
				// Make sure the effect is only destroyed at the end of the frame, when status doesnt
				// exist anymore. This is important in the situation where the same grab status is applied
				// back to back with a single frame interval.
				if (!Actor.HasStatus<CStunnedStatus>() && m_stunFx != null)
				{
					m_stunFx.Stop();
					m_stunFx = null;
				}
			});
		}
		else if (data is CStatusSlow)
		{
			CallAsync(0.01f, () =>
			{
				// Make sure the effect is only destroyed at the end of the frame, when status doesnt
				// exist anymore. This is important in the situation where the same grab status is applied
				// back to back with a single frame interval.
				if (!Actor.HasStatus<CStatusSlow>() && m_slowFx != null)
				{
					m_slowFx.Stop();
					m_slowFx = null;
				}
			});
		}
		else if (data is CStatusConfused)
		{
			CallAsync(0.01f, () =>
			{
				// Make sure the effect is only destroyed at the end of the frame, when status doesnt
				// exist anymore. This is important in the situation where the same grab status is applied
				// back to back with a single frame interval.
				if (!Actor.HasStatus<CStatusConfused>() && m_confusionFx != null)
				{
					m_confusionFx.Stop();
					m_confusionFx = null;
				}
			});
		}
		else if (data is CDMSpellPolymorph)
		{
			CFxManager.GetInstance().PlayLink(this, "OnExitPolymorph", EFxControl.Networked);
		}
        else if (data is CDMFreezeStatus)
        {
            // The freeze loop ends first, then the one-shot exit effect plays.
            StopAndClear(ref m_freezeFX);            
            CFxManager.GetInstance().PlayLink(this, "OnExitFreeze", EFxControl.Networked);
        }
        else if (data is CStatusObfuscated)
        {
            NetToggleHUD(true);
			// The ring comes back only for heroes that are not seated as a local bot.
			if (!IsHeroBot()) {
            	TogglePlayerRing(true);
			}
        }
		else if (data is CStatusInstantNextCooldown)
		{
			// Restores the colour changed by SetBackgroundColor on enter.
			StopAndClear(ref m_instantCooldownFX);
			ReturnToBaseColor();
		}
		else if (data is CStatusCooldownChange)
		{
			StopAndClear(ref m_reduxCooldownFX);
		}
	}

	// Check if the actor is handled by a bot.
	private bool IsHeroBot() {
		// Scans every seat. It returns true only if a LOCAL_BOT seat's hero is this actor, and
		// false otherwise, including when there are no seats.
		CGameSeat[] gameSeats = CGameController.GetInstance().GetAllGameSeats();
		
		foreach (CGameSeat gameSeat in gameSeats) {
			if (gameSeat.State == ESeatState.LOCAL_BOT && gameSeat.GameplayInfo.Hero == Actor) {
	            return true;
	        }
		}

		return false;
	}

	// --------------------------------------------------------------------------------

	public void NetToggleHUD(bool p_toggle)
	{
		// Sent with RPCMode.All rather than AllBuffered, which the ring and colour calls use.
		CNetwork.Call("ToggleHUD", this, RPCMode.All, p_toggle);
	}

	[CriticalRPC]
	protected void ToggleHUD(bool p_toggle)
	{
		// A DM machine shows no head HUD. A missing HUD object or instantiator component also
		// leaves the HUD unchanged.
		if (CMatchController.GetInstance().IsDMMachine())
		{
			return;
		}
		
		if (m_hudGameObject == null)
		{
			return;
		}
		CHeadPlayerHUDInstantiator hud = m_hudGameObject.GetComponentInChildren<CHeadPlayerHUDInstantiator>();
		if (hud != null)
		{
			if (p_toggle)
			{
				hud.Show();
			}
			else
			{
				hud.Hide();
			}
		}
	}

	// --------------------------------------------------------------------------------

	private void RideStart(EEvents id, object data)
	{
		// The HUD is hidden while riding and shown again when riding ends.
		NetToggleHUD(false);
	}

	// --------------------------------------------------------------------------------

	private void RideInterrupt(EEvents id, object data)
	{
		NetToggleHUD(true);
	}

	// --------------------------------------------------------------------------------

	private void GrabStart (EEvents id, System.Object data)
	{
		DeactivateWeapons();
	}

	// --------------------------------------------------------------------------------

	private void GrabInterrupt (EEvents id, System.Object data)
	{
		ActivateWeapons();
	}

	// --------------------------------------------------------------------------------


	protected void ActivateWeaponTrail()
	{
		// For each TrailRenderer under a weapon, a CTrailDelay on the same object handles
		// activation if present; otherwise the renderer itself is enabled.
		for (int i = 0; i < m_weaponObjs.Count; i++)
		{
			TrailRenderer[] tr = m_weaponObjs[i].GetComponentsInChildren<TrailRenderer>();
			foreach ( TrailRenderer t in tr )
			{
				CTrailDelay trailDelay = t.gameObject.GetComponent<CTrailDelay>();
				if ( trailDelay )
					trailDelay.ActiveTrail();
				else
					t.enabled = true;
			}
		}
	}

	// --------------------------------------------------------------------------------


	protected void DeactivateWeaponTrail()
	{
		// Mirror of ActivateWeaponTrail: CTrailDelay deactivates its trail, otherwise the renderer
		// is disabled.
		for (int i = 0; i < m_weaponObjs.Count; i++)
		{
			TrailRenderer[] tr = m_weaponObjs[i].GetComponentsInChildren<TrailRenderer>();
			foreach ( TrailRenderer t in tr )
			{
				CTrailDelay trailDelay = t.gameObject.GetComponent<CTrailDelay>();
				if ( trailDelay )
					trailDelay.DeactiveTrail();
				else
					t.enabled = false;
			}
		}
	}

	// --------------------------------------------------------------------------------

	protected void ActivateWeapons()
	{
		for (int i = 0; i < m_weaponObjs.Count; i++)
		{
			// SetActiveRecursively toggles each weapon object together with all its children.
			m_weaponObjs[i].SetActiveRecursively(true);
		}
	}

	// --------------------------------------------------------------------------------

	protected void DeactivateWeapons()
	{
		for (int i = 0; i < m_weaponObjs.Count; i++)
		{
			m_weaponObjs[i].SetActiveRecursively(false);
		}
	}

	// --------------------------------------------------------------------------------	

	public void SetWeaponObjs(List<GameObject> list)
	{
		// Keeps the caller's list object rather than a copy, so later changes the caller makes to
		// it change which weapons are toggled.
		m_weaponObjs = list;
	}

	// --------------------------------------------------------------------------------

	public void EnterEnvironmentArea(EEvents id, object data)
	{
		// Only the owning instance tracks mud. The effects it starts are networked, so other peers
		// still see them.
		if (!CNetwork.IsMine(gameObject))
		{
			return;
		}

		m_onMudArea = true;
		// Starts the effect that matches current movement. StartMoving and StopMoving switch
		// between the two afterwards.
		if (Actor.IsMoving())
		{
			m_envMoveEffect = CFxManager.GetInstance().PlayLink(this, "OnMudMove", EFxControl.NetworkedWithControl);				
		}
		else
		{
			m_envIdleEffect = CFxManager.GetInstance().PlayLink(this, "OnMudIdle", EFxControl.NetworkedWithControl);				
		}

	}

	// --------------------------------------------------------------------------------

	public void ExitEnvironmentArea(EEvents id, object data)
	{
		if (!CNetwork.IsMine(gameObject))
		{
			return;
		}

		m_onMudArea = false;

		// Leaving stops both possible effects. Unity's bool check treats destroyed effects as
		// absent.
		if (m_envMoveEffect)
		{
			m_envMoveEffect.Stop();
			m_envMoveEffect = null;
		}

		if (m_envIdleEffect)
		{
			m_envIdleEffect.Stop();
			m_envIdleEffect = null;
		}
	}

	// --------------------------------------------------------------------------------

	public void ApplyColors(Color p_main, Color p_secondary, Color p_detail)
	{
		// Buffered so that late joiners also get the colours.
		CNetwork.Call("ApplyColorsRPC", this, RPCMode.AllBuffered, p_main, p_secondary, p_detail);

	}

	// --------------------------------------------------------------------------------

	[CriticalRPC]
	protected void ApplyColorsRPC(Color p_main, Color p_secondary, Color p_detail)
	{
		// Reading Renderer.materials gives each renderer its own material instances, so only this
		// hero is recoloured. Materials lacking any of the three colour properties are skipped.
		Renderer[] rends = GetComponentsInChildren<Renderer>();
		foreach (Renderer rend in rends)
		{
			foreach (Material m in rend.materials)
			{
				if (m.HasProperty("_Color1") && m.HasProperty("_Color2") && m.HasProperty("_Color3"))
				{
					m.SetColor("_Color1", p_main);
					m.SetColor("_Color2", p_secondary);
					m.SetColor("_Color3", p_detail);
				}
			}
		}
	}

}

/// <summary>
/// Plays ice cube effects: a create and trail effect on Start, a hit effect attached to the object,
/// and melt, destroy and explosion effects at its current position. It also leaves one random mesh
/// from m_meshs active.
/// </summary>
public class CIceCubeEffectEngine : CBaseEffectEngine
{
	public GameObject[] m_meshs;

    public override void Start()
    {
        base.Start();

		Actor.RegisterCallback(EEvents.ON_ANY_HIT, HitTaken);
		Actor.RegisterCallback(EEvents.SYNERGY_OBJECT_EXPLODE, Explode);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE , Destroy);
		Actor.RegisterCallback(EEvents.ON_TIMED_DESTROY, TimeDestroy);

        CFxManager.StaticPlay("Others/IceCube/Create", gameObject);
        CFxManager.StaticPlay("Others/IceCube/TrailDecal", gameObject);

		// Integer Random.Range excludes its maximum, so with 3 meshes the index is 0, 1 or 2 and
		// the other two are hidden. An empty array hides nothing.
		int mesh = Random.Range(0, m_meshs.Length);

		for (int i = 0; i < m_meshs.Length; i++)
		{
			if (i != mesh)
			{
				m_meshs[i].SetActiveRecursively(false);
			}
		}
    }

	protected void HitTaken(EEvents p_id, System.Object data)
	{
        CFxManager.StaticPlay("Others/IceCube/HitTaken", gameObject);
	}

	protected void TimeDestroy(EEvents p_id, System.Object data)
	{
        // Played at the current position rather than attached to the object, unlike the hit
        // effect; Destroy and Explode do the same.
        CFxManager.StaticPlay("Others/IceCube/Melt", transform.position);
	}

	protected void Destroy(EEvents p_id, System.Object data)
	{
        CFxManager.StaticPlay("Others/IceCube/Destroy", transform.position);
    }

	protected void Explode(EEvents p_id, System.Object data)
	{
        CFxManager.StaticPlay("Others/IceCube/Explosion", transform.position);
	}
}

/// <summary>
/// Plays a one-shot start effect and a looping lifetime effect for an area, stopping the loop when
/// the component is disabled.
/// </summary>
[CEffectSlot("LifeTimeFX")]
[CEffectSlot("OnStart")]
public class CIceFrogAreaEffectEngine : CBaseEffectEngine
{
	private CFxOffset m_loopFX;
	
    public override void Start()
	{
		base.Start();

		CFxManager.GetInstance().PlayLink(this, "OnStart", EFxControl.Networked);
		m_loopFX = CFxManager.GetInstance().PlayLink(this, "LifeTimeFX", EFxControl.NetworkedWithControl);
	}
	
	protected override void OnDisable()
	{
		// OnDisable also runs outside play mode, where the loop is left alone; base.OnDisable runs
		// in both cases.
		if (Application.isPlaying == true)
		{
			StopAndClear(ref m_loopFX);
		}
		base.OnDisable();
	}
}
