/*
 * Heroes share this base. In Awake it blocks actions while the hero grabs or rolls, sets up action
 * semaphores and edge-tracking markers, and forwards local events to the game event engine. In
 * Start, an owned hero that is not yet marked as built replaces itself with a random build of the
 * same class, weapon and super. An owned hero that is already built restores its super count from
 * its game seat. Update runs on the owning peer and drives two flows: this hero raising a downed
 * ally, and this hero's own revive countdown. That countdown spends a party ticket when it
 * expires.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class CHeroActor : CInteractiveActor
{
	protected CGPCanGrab m_canGrabComponent;
	protected CRollTool m_rollComponent;
	protected CGPCanRide m_canRideComponent;
	protected CGPKnockback m_knockbackComponent;
	/// <summary>
	/// Kept between 0 and m_superCountMax plus m_extraSuper by ChangeSuperCount.
	/// </summary>
	protected int m_superCount = CGlobalDesignVariables.K_START_SUPER_COUNT;
	protected int m_superCountMax = 3;


	private CHeroActor m_raiseTarget;
	/// <summary>
	/// Seconds spent raising m_raiseTarget, scaled by the raise speed multipliers.
	/// </summary>
	private float m_raiseTargetTimer = 0;
	/// <summary>
	/// Set on the hero being raised, through RPCSetRaiseProgress, always clamped to 0..1.
	/// </summary>
	private float m_selfRaiseProgress = 0;
	/// <summary>
	/// Set when a helper is accepted in OnInteractCommandReceived. While it is set, other helpers
	/// are refused and the revive countdown pauses.
	/// </summary>
	private bool m_beignRaised = false;
	private float m_reviveTimer = 0;
	private bool m_onReviveCountdown = false;
	private bool m_alreadyBuilt = false;
	private IRulesSemaphore m_superSem = null;
	private IRulesSemaphore m_chestSem;
	/// <summary>
	/// Starts at 1 in Awake; ChangeGoldMultiplier adds to it.
	/// </summary>
	private float m_goldMultipliers;
	/// <summary>
	/// Passed to CallAsync when a chest opens, and the chest semaphore stays locked until that
	/// callback runs.
	/// </summary>
	public int m_chestOpenEndFrame;
	private GUIEdgeTracking m_normalEdgeTracking;
	private GUIEdgeTracking m_fallenEdgeTracking;
	protected int m_extraSuper = 0;
	private bool m_freezeReviveTimer = false;
	/// <summary>
	/// Holds one item id per equipment type.
	/// </summary>
	private Dictionary<EEquipmentType, string> m_equippedItems = new Dictionary<EEquipmentType, string>();
	private IRulesSemaphore m_helpingSem;
	/// <summary>
	/// Added to by ChangeRaiseSpeedMultiplier and multiplied into the raise timer each frame.
	/// </summary>
	private float m_raiseSpeedMultipler = 1.0f;

	public abstract EVORealType GetRaiseVO();
	public abstract EVORealType GetTeamDownVo();
	virtual public void Awake()
	{
		base.Awake();
		// CanGrab answers all four rules, so rolling, attacking, casting and grabbing are refused
		// while holding something or mid-roll.
		AddRule(ERules.ROLL, CanGrab);
		AddRule(ERules.ATTACK, CanGrab);
		AddRule(ERules.CAST, CanGrab);
		AddRule(ERules.GRAB, CanGrab);
		
		// Locked while this hero is raising someone, which freezes turning, acting and walking.
		m_helpingSem = GetSemaphore(new ERules[]{
			ERules.TURN,
			ERules.ATTACK,
			ERules.CAST,
			ERules.WALK,
			ERules.ROLL,
			ERules.GRAB
		});
		
		RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
		RegisterCallback(EEvents.ON_KNOCKBACK_START, OnKnockback);
		RegisterCallback(EEvents.OPEN_CHEST, OnOpenChest);
		
		// Locked by OnOpenChest for the length of a chest opening.
		m_chestSem = GetSemaphore(new ERules[] { 
			ERules.ATTACK, ERules.CAST, ERules.MOVE, ERules.INTERACT, ERules.WALK, ERules.TURN, ERules.ROLL });
		
		var edgesTrackings = GetComponents<GUIEdgeTracking>();
		// Order of components matters: the first GUIEdgeTracking serves as the fallen marker and
		// the second as the normal one.
		if (edgesTrackings.Length == 2)
		{
			m_fallenEdgeTracking = edgesTrackings[0];
			m_normalEdgeTracking = edgesTrackings[1];
		}
		else
		{
			Debug.LogWarning("EDGE TRACKINGS NO PLAYER "+gameObject.name+" NAO ESTAO CERTOS");
		}
		
		m_fallenEdgeTracking.m_mainTexture = CGameplayUtilities.GetEdgeTrackingCharacterImage(GetHeroClass(), true);
		m_fallenEdgeTracking.m_texture = CGameplayUtilities.GetEdgeTrackingArrowImage();
		// The fallen marker starts hidden and the normal one visible; OnDeath and Revive swap
		// them.
		m_fallenEdgeTracking.ToggleVisible(false);
		
		m_normalEdgeTracking.m_mainTexture = CGameplayUtilities.GetEdgeTrackingCharacterImage(GetHeroClass(), false);
		m_normalEdgeTracking.m_texture = CGameplayUtilities.GetEdgeTrackingArrowImage();
		m_normalEdgeTracking.ToggleVisible(true);
		
		m_onReviveCountdown = false;
		m_beignRaised = false;
		m_reviveTimer = 0;
		m_raiseTargetTimer = 0;
		m_goldMultipliers = 1;
		
		// Locked by FreezeCast and unlocked by UnfreezeCast to block casting.
		m_superSem = GetSemaphore(new ERules[]{ ERules.CAST });
		
		RegisterCallback(EEvents.ON_START_ATTACKING,
			(id, data) =>
			{
				CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_ATTACK, this, null);
			});
			
		RegisterCallback(EEvents.ON_ROLLING,
			(id, data) =>
			{
				CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_EVADE, this, null);
			});
			
		RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL,
			(id, data) =>
			{
				var inputBrain = GetComponent<CHeroInputBrain>();
				// Weapon skill use is reported only when an input brain exists and is enabled.
				if (inputBrain && inputBrain.enabled)
				{
					CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.HERO_USED_WEAPON_SKILL, this);
				}
			});
		
		RegisterCallback(EEvents.ON_START_SUPER_SKILL,
			(id, data) =>
			{
				CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.HERO_USED_POTION_SKILL, this);
			});
			
		RegisterCallback(EEvents.ON_THROW_DEPLOY,
			(id, data) =>
			{
				CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_THROW, this, null);
			});
	}
	
	protected void Start()
	{
		// Only the owning peer builds or restores hero state.
		if (CNetwork.IsMine(this))
		{
			if(!m_alreadyBuilt)
			{
				// A hero not marked by MarkAsBuilt is swapped for a freshly built one at the same
				// position, and the return keeps anything below from running on the destroyed
				// object.
				CItemController.GetInstance().RandomBuild(GetHeroClass(), GetWeaponType(), GetSuperType()).Build(transform.position, false);
				Destroy(gameObject);
				return;
			}
			else 
			{
				var gameSeats = CGameController.GetInstance().GetAllGameSeats();
				for(int i = 0; i < gameSeats.Length; i++)
				{
					if(gameSeats[i].GameplayInfo.Hero==this)
					{
						// Zeroing first makes the call set rather than add. Example: last block
						// supers 2, extra 1, max 3 gives min(2+1, 3+1) = 3.
						m_superCount = 0;
						ChangeSuperCount(gameSeats[i].GameplayInfo.LastBlockSupers + m_extraSuper);
					}
				}
			}
		}
		
		
		CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.PLAYER_SPAWNED, this);
		
		// If this hero logs out, its own raise is failed; if the hero it was raising logs out, the
		// target is only dropped.
		CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.PLAYER_LOGOUT, 
			(id, data) =>
			{
				var player = data[0] as CHeroActor;
				if(player == null) return;
				
				if(player == this)
				{
					if(HasRaiseTarget())
					{
						FailRaising();
					}	
				}
				else if(player == m_raiseTarget)
				{
					SetRaiseTarget(null);
				}
			});
	}
	
	public float SelfRaiseProgress 
	{
		get { return m_selfRaiseProgress; }
		set { m_selfRaiseProgress = value; }
	}
	
	public CRollTool RollComponent
	{
		get 
		{
			if (m_rollComponent == null)
			{
				m_rollComponent = GetComponent<CRollTool>();
			}
			return m_rollComponent;
		}
	}
	
	public CGPCanGrab CanGrabComponent
	{
		get 
		{
			if (m_canGrabComponent == null)
			{
				m_canGrabComponent = GetComponent<CGPCanGrab>();
			}
			return m_canGrabComponent;
		}
	
	}
	
	public CGPCanRide CanRideComponent
	{
		get 
		{
			if (m_canRideComponent == null)
			{
				m_canRideComponent = GetComponent<CGPCanRide>();
			}
			return m_canRideComponent;
		}
	
	}
	
	public CGPKnockback KnockbackComponent
	{
		get 
		{
			if (m_knockbackComponent == null)
			{
				m_knockbackComponent = GetComponent<CGPKnockback>();
			}
			return m_knockbackComponent;
		}
		
	}
	
	private void Update()
	{
		if (!CNetwork.IsMine(this)) return;
		
		if (RollComponent != null)
		{
			// The roll tool is updated by hand from here.
			RollComponent.Update();
		}
		
		if (HasRaiseTarget())
		{
			// Example: with both multipliers at 1, half of K_RAISE_PLAYER_TIME gives progress 0.5.
			m_raiseTargetTimer += Time.deltaTime * m_raiseSpeedMultipler * CGameDirector.GetInstance().GetRaiseGlobalSpeedMultiplier();
			SetRaiseProgress(m_raiseTargetTimer / CGlobalDesignVariables.K_RAISE_PLAYER_TIME);
			
			// Raising fails if the helper dies, loses INTERACT, or ends up more than 6 units from
			// the target.
			if (IsDead() || !CanAnd(ERules.INTERACT) || Vector3.Distance(m_raiseTarget.transform.position, transform.position) > 6.0f)
			{
				FailRaising();
			}
			else if(m_raiseTargetTimer > CGlobalDesignVariables.K_RAISE_PLAYER_TIME)
			{
				SucceedRaising();
				// Reset after success so a later raise starts from zero.
				m_raiseTargetTimer = 0.0f;
			}
		}
		else
		{
			m_raiseTargetTimer = 0.0f;
		}
		
		// The countdown waits while someone raises this hero or the party cannot revive. A frozen
		// timer stops growing.
		if (m_onReviveCountdown && !IsBeignRaised() && 
			CGameDirector.GetInstance().GetPartySystem().CanRevive)
		{
			if (!m_freezeReviveTimer) m_reviveTimer += Time.deltaTime;
			
			if (m_reviveTimer > CGlobalDesignVariables.K_RESS_TIME)
			{
				m_onReviveCountdown = false;
				
				CPartySystem partySystem = CGameDirector.GetInstance().GetPartySystem();
				// When the countdown runs out, one party ticket is spent and the countdown stops.
				partySystem.SpendTicket(this, 1);
			}
		}
	}
	
	public void SetRaiseProgress(float progress)
	{
		// The RPC is called on the raise target and buffered for all peers, so late joiners also
		// see the progress. Update only calls this when a target is set.
		CNetwork.Call("RPCSetRaiseProgress", m_raiseTarget, RPCMode.AllBuffered, progress);
	}
	
	[CriticalRPC]
	public void RPCSetRaiseProgress(float progress)
	{
		SelfRaiseProgress = Mathf.Clamp01(progress);
	}
	
	public void FailRaising()
	{
		if (m_raiseTarget != null)
		{
			// The target is told the raise failed before the link is cleared.
			m_raiseTarget.ExternalExecute(new CFailRaisePlayerCmd(this));
		}
		SetRaiseTarget(null);
	}
	
	private void SucceedRaising()
	{
		if (m_raiseTarget != null)
		{
			// The target comes back with half its max life, truncated. Example: max life 125 gives
			// 62.
			m_raiseTarget.ExternalExecute(new CRaisePlayerCmd(this, (int)(m_raiseTarget.GetComponent<CGPLife>().GetMaxLife() * 0.5f)));
			SetRaiseTarget(null);
		}
	}
	
	public void MarkAsBuilt()
	{
		m_alreadyBuilt = true;
	}
	
	public void SetRaiseTarget(CHeroActor target)
	{
		m_raiseTarget = target;
		if (m_raiseTarget != null) 
		{ 
			// The helper turns at once to face the target.
			ForceInstanteTurnTo(m_raiseTarget.transform.position - transform.position);

			// IsFree guards keep repeated set or clear calls from locking or unlocking twice.
			if (m_helpingSem.IsFree())
			{
				m_helpingSem.Lock();
			}
			
			TriggerEvent(EEvents.START_RAISING_HERO);
		}
		else
		{
			if (!m_helpingSem.IsFree())
			{
				m_helpingSem.Unlock();
			}
			TriggerEvent(EEvents.STOP_RAISING_HERO);
		}
	}
	
	public bool HasRaiseTarget()
	{
		return m_raiseTarget != null;
	}
	
	public CHeroActor GetRaiseTarget()
	{
		return m_raiseTarget;
	}
	
	public void SetBeignRaised(bool val)
	{
		m_beignRaised = val;
	}
	
	public bool IsBeignRaised()
	{
		return m_beignRaised;
	}

	public bool OnReviveCountdown
	{
		// Reads false while frozen, even when the countdown flag is set.
		get { return m_onReviveCountdown && !m_freezeReviveTimer; }
	}

	public float ReviveTimer
	{
		get { return m_reviveTimer; }
	}
	
	public float GetReviveProg()
	{
		// This is the helper's raise timer over K_RAISE_PLAYER_TIME, not m_reviveTimer.
		return m_raiseTargetTimer / CGlobalDesignVariables.K_RAISE_PLAYER_TIME;
	}
	
	public override CBaseStatus Push(Vector3 dir, float power, float friction)
	{
		// Any roll in course is interrupted before the push applies.
		RollComponent.Interrupt();
		return base.Push(dir, power, friction);
	}
	
	public override bool HasSomethingToSerialize()
	{
		return true;
	}
	
	public override void Serialize(BitStream s)
	{
		base.Serialize(s);
		
		// These four fields must stay in the same order as in Deserialize.
		s.Serialize(ref m_beignRaised);
		s.Serialize(ref m_onReviveCountdown);
		s.Serialize(ref m_reviveTimer);
		s.Serialize(ref m_superCount);
	}
	
	public override void Deserialize(BitStream s)
	{
		base.Deserialize(s);
		
		// Reads back in the exact order Serialize wrote.
		s.Serialize(ref m_beignRaised);
		s.Serialize(ref m_onReviveCountdown);
		s.Serialize(ref m_reviveTimer);
		s.Serialize(ref m_superCount);
	}
	
	protected override void TakeHeavyHit()
	{
		// A hero already knocked back ignores further heavy hits.
		if(KnockbackComponent.IsKnockbacked()) 
		{
			return;
		}
		
		if(CanGrabComponent.IsGrabing())
		{
			CanGrabComponent.Release();
		}
		
		CBaseCmd cmd = GetCurrentCmd();

		// The knockback points from the current command's origin toward this hero.
		Vector3 dir = transform.position - cmd.Origin;
		dir.y = 0; //Knockback com Y muda a normal do chão e quebra ele.
		KnockbackComponent.Knockback(dir.normalized);
		
		base.TakeHeavyHit();
	}
	
	private void OnDeath(EEvents id, object data)
	{
		// The radius is cut tenfold here and Revive multiplies it back, so the two must stay
		// paired.
		GetComponent<CharacterController>().radius/=10;
		CanRideComponent.RideOut();
		
		if (CanGrabComponent.IsGrabing())
		{
			CanGrabComponent.Release();
		}
		
		if(m_fallenEdgeTracking)
		{
			m_fallenEdgeTracking.ToggleVisible(true);
		}
		
		if(m_normalEdgeTracking)
		{
			m_normalEdgeTracking.ToggleVisible(false);
		}
		
		m_beignRaised = false;
		// The revive countdown starts from zero at each death.
		m_onReviveCountdown = true;
		m_reviveTimer = 0;
	}
	
	public override void Revive(int life, bool raised)
	{
		base.Revive(life, raised);
		GetComponent<CharacterController>().radius*=10;
		
		if(m_fallenEdgeTracking)
		{
			m_fallenEdgeTracking.ToggleVisible(false);
		}
		
		if(m_normalEdgeTracking)
		{
			m_normalEdgeTracking.ToggleVisible(true);
		}
		
		m_onReviveCountdown = false;
		
		CStatusSystem statusSystem = GetComponent<CStatusSystem>();
		if (statusSystem)
		{
			// Adds a brief invincibility after every revive, when a status system exists.
			statusSystem.AddStatus(new CStatusInvincible(this, CGlobalDesignVariables.K_AFTER_REVIVE_INVINCIBLE_TIME, false));
		}
	}
	
	private void OnKnockback(EEvents id, object data)
	{
		CanRideComponent.RideOut();
	}
	
	private ERulesReturn CanGrab(ERules rule)
	{
		// Returns NO without a grab component, during a roll, or while holding something, and YES
		// otherwise.
		if (CanGrabComponent == null ) 
		{
			return ERulesReturn.NO;
		} 
		
		if (RollComponent != null && RollComponent.IsOnCourse())
		{
			return ERulesReturn.NO;
		}
		
		return CanGrabComponent.IsGrabing() ? ERulesReturn.NO : ERulesReturn.YES;
	}
	
	public int GetChargeSuper()
	{
		return m_superCount;
	}
	
	public void ChangeSuperCount(int val)
	{
		m_superCount += val;
		// Example: max 3, extra 0, count 2, then +5 gives 3 and -5 gives 0.
		m_superCount = Mathf.Min(Mathf.Max(0, m_superCount), m_superCountMax + m_extraSuper);
	}

	public void ChangeSuperCountMax(int val)
	{
		// Raising the cap also grants that many supers at once.
		m_extraSuper+=val;
		ChangeSuperCount(val);
	}

	protected override bool CanInteract(CActor ha)
	{
		// Only a dead hero that nobody is raising can be interacted with, and only while the party
		// allows revives.
		return !m_beignRaised && IsDead() && CGameDirector.GetInstance().GetPartySystem().CanRevive;
	}
	
	public override void OnInteractCommandReceived(CInteractCmd cmd)
	{
		CHeroActor hero = (CHeroActor)(cmd.Source);
		if (CanInteract(hero))
		{
			// This is marked before replying, so a second helper gets a refusing CStartRaiseCmd.
			m_beignRaised = true;
			cmd.Source.ExternalExecute(new CStartRaiseCmd(this, true));
		}
		else 
		{
			cmd.Source.ExternalExecute(new CStartRaiseCmd(this, false));
		}
	}
	
	private void InteractiveAction(CHeroActor ha)
	{
		ha.SetRaiseTarget(this);

	}
	
	public void FreezeCast()
	{
		if(m_superSem.IsFree())
		{
			m_superSem.Lock();
		}
	}
	
	public void UnfreezeCast()
	{
		if(!m_superSem.IsFree())
		{
			m_superSem.Unlock();
		}
	}
	
	public bool IsRolling()
	{
		return RollComponent && RollComponent.IsOnCourse();
	}
	
	public ECharacterClass GetHeroClass()
	{
		// Any other subclass also falls back to MAGE.
		if(this is CMageActor)
		{
			return ECharacterClass.MAGE;
		}
		else
		if(this is CWarriorActor)
		{
			return ECharacterClass.WARRIOR;
		}
		else
		if(this is CRogueActor)
		{
			return ECharacterClass.ROGUE;
		}
		
		return ECharacterClass.MAGE;
	}
	
	public EWeaponTypes GetWeaponType()
	{
		CHeroInputBrain inputBrain = GetComponent<CHeroInputBrain>();
		
		// The weapon is read from the type of the input brain's cooldown skill tool, and the final
		// branch of each class is its default.
		switch(GetHeroClass())
		{
			case ECharacterClass.MAGE:
				if(inputBrain.m_cooldownSkillTool is CSkillFireWall)
				{
					return EWeaponTypes.FIRE_MAGIC;
				}
				else
				if(inputBrain.m_cooldownSkillTool is CSkillIceWall)
				{
					return EWeaponTypes.ICE_MAGIC;
				}
				else
				if(inputBrain.m_cooldownSkillTool is CSkillEletricOrb)
				{
					return EWeaponTypes.ELETRIC_MAGIC;
				}
				else
				{
					return EWeaponTypes.HOLY_MAGIC;
				}
					
			case ECharacterClass.WARRIOR:
				if(inputBrain.m_cooldownSkillTool is CSkillPush)
				{
					return EWeaponTypes.SWORD_SHIELD;
				}
				else
				if(inputBrain.m_cooldownSkillTool is CSkillGroundSlam)
				{
					return EWeaponTypes.TWO_HANDED;
				}
				else
				{
					return EWeaponTypes.LANCE;
				}
				
			case ECharacterClass.ROGUE:
				if(inputBrain.m_cooldownSkillTool is CSkillPowerThrow)
				{
					return EWeaponTypes.DAGGERS;
				}
				else
				if(inputBrain.m_cooldownSkillTool is CSkillExplosiveArrow)
				{
					return EWeaponTypes.MATCHLOCK;
				}
				else
				if(inputBrain.m_cooldownSkillTool is CSkillSmokeBomb)
				{
					return EWeaponTypes.CLAWS;
				}
				else
				{
					return EWeaponTypes.BOW;
				}
		}
		
		return EWeaponTypes.FIRE_MAGIC;
	}
	
	public ESuperType GetSuperType()
	{
		CHeroInputBrain inputBrain = GetComponent<CHeroInputBrain>();
		
		// The super is read from the super skill tool; an unmatched tool falls through to
		// MAGE_HEAL.
		switch(GetHeroClass())
		{
			case ECharacterClass.MAGE:
				if(inputBrain.m_superSkillTool is CSkillArcaneLink)
				{
					return ESuperType.MAGE_LINK_ARCANE;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillLifeLink)
				{
					return ESuperType.MAGE_LINK_LIFE;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillHeal)
				{
					return ESuperType.MAGE_HEAL;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillHealRevive)
				{
					return ESuperType.MAGE_HEAL_REVIVE;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillUnityEletric)
				{
					return ESuperType.MAGE_UNITY_ELETRIC;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillUnityBodyguard)
				{
					return ESuperType.MAGE_UNITY_INV;
				}

				break;
			case ECharacterClass.WARRIOR:
				if(inputBrain.m_superSkillTool is CSkillCharge)
				{
					return ESuperType.WARRIOR_CHARGE;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillTaunt)
				{
					return ESuperType.WARRIOR_TAUNT;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillBannerEnergy)
				{
					return ESuperType.WARRIOR_BANNER_ENERGY;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillBannerHeal)
				{
					return ESuperType.WARRIOR_BANNER_HEAL;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillBannerRage)
				{
					return ESuperType.WARRIOR_BANNER_RAGE;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillNeverSurrender)
				{
					return ESuperType.WARRIOR_SHOUT_NEVER_SURRENDER;
				}
				
				break;
			case ECharacterClass.ROGUE:
				if(inputBrain.m_superSkillTool is CSkillSuperBomb)
				{
					return ESuperType.ROGUE_BOMB;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillHolyBomb)
				{
					return ESuperType.ROGUE_BOMB_HOLY;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillBlinkDecoy)
				{
					return ESuperType.ROGUE_BLINK_DECOY;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillShadowRun)
				{
					return ESuperType.ROGUE_BLINK_SHADOW_RUN;
				}
				else
				if(inputBrain.m_superSkillTool is CSkillHealCrate)
				{
					return ESuperType.ROGUE_CRATE_HEAL;
				}

				break;
		}
		
		return ESuperType.MAGE_HEAL;
	}
	
	public void PassKillDoor()
	{
		//Envia indicação de que o player passou pela kill door
		if (CNetwork.IsServer())
		{
			// Only the server sends this RPC, addressed to the hero's owner.
			CNetwork.Call__ServerUseOnly("RPCHeroPassKillDoor", this,  networkView.owner);
		}
			
		//Revive ou heal
		if (IsDead())
		{
			// A dead hero is revived at full life and moved to the party's revive spot; a living
			// one is healed by 300.
			ExternalExecute(new CReviveCmd(CGameDirector.GetInstance().GetEnviromentActor(), GetComponent<CGPLife>().GetMaxLife()));
			ExternalExecute(new CSetPositionCmd(CGameDirector.GetInstance().GetEnviromentActor(), CGameDirector.GetInstance().GetPartySystem().PlaceToRevive(this)));
		}
		else
		{
			ExternalExecute(new CHealCmd(CGameDirector.GetInstance().GetEnviromentActor(), 300));
		}
			
		//move para uma posição aleatória próxima
		if (CGameplayUtilities.IsBot(this))
		{
			// Bots are scattered up to 3 units around, projected onto the floor.
			ExternalExecute(new CSetPositionCmd(CGameDirector.GetInstance().GetEnviromentActor(), CUnityUtils.ProjectOnFloor(transform.position + Random.insideUnitSphere * 3f)));
		}
	
	}
	
	[CriticalRPC]
	protected void RPCHeroPassKillDoor()
	{
		TriggerEvent(EEvents.HERO_PASS_KILL_DOOR);
	}
	
	private void OnOpenChest(EEvents id, object data)
	{
		// The lock blocks attacks, casts, movement, interaction, turning and rolling until the
		// CallAsync callback unlocks it.
		m_chestSem.Lock();
		CallAsync(m_chestOpenEndFrame, () => {
			m_chestSem.Unlock();
		});
	}
	
	public void ChangeGoldMultiplier(float val)
	{
		m_goldMultipliers += val;
	}
	
	public float GetGoldMultipliers()
	{
		return m_goldMultipliers;
	}
	
	public void FreezeReviveCount()
	{
		m_freezeReviveTimer = true;
	}
	
	public void UnfreezeReviveCount()
	{
		m_freezeReviveTimer = false;
	}
	
	public void RegisterEquipment(IItemDescription description)
	{
		// Dictionary.Add throws if this equipment type is already registered.
		m_equippedItems.Add(description.Type, description.Id);
	}
	
	public bool IsEquipped(string item)
	{
		// Searches item ids across all equipment types.
		return m_equippedItems.ContainsValue(item);
	}
	
	public void ChangeRaiseSpeedMultiplier(float val)
	{
		m_raiseSpeedMultipler += val;
	}
}
