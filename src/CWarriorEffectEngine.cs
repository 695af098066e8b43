/*
 * Drives a warrior hero's effects from actor events registered in Awake, on top of the hero
 * engine. Attack, deploy and hit events choose their effect link by the actor's weapon style,
 * building names from a style prefix and a suffix. A private m_shieldUp flag, set when the shield
 * is raised and cleared when it is lowered, decides whether incoming hits play block effects or
 * hit-taken effects. The charge and taunt super skills keep their effect in m_superPack until
 * EndSuperSkill stops it, and melee attacks and ground slam turn the weapon trail on and off
 * around the attack.
 */
using UnityEngine;

[CEffectSlot("OnCastBannerEnergy")]
[CEffectSlot("OnCastBannerHeal")]
[CEffectSlot("OnSwordShieldLightAttackDeploy")]
[CEffectSlot("OnSwordShieldLightAttack")]
[CEffectSlot("OnLanceHeavyAttack")]
[CEffectSlot("OnLanceHeavyAttackDeploy")]
[CEffectSlot("OnCastBannerRage")]
[CEffectSlot("OnSwordShieldAttackHit")]
[CEffectSlot("OnLanceLightAttack")]
[CEffectSlot("OnLanceLightAttackDeploy")]
[CEffectSlot("OnStartNeverSurrender")]
[CEffectSlot("OnTwoHandedHeavyAttackDeploy")]
[CEffectSlot("OnSwordShieldHeavyAttackDeploy")]
[CEffectSlot("OnTwoHandedHeavyAttack")]
[CEffectSlot("OnLanceAttackHit")]
[CEffectSlot("OnSwordShieldHeavyAttack")]
[CEffectSlot("OnTwoHandedLightAttack")]
[CEffectSlot("OnTwoHandedLightAttackDeploy")]
[CEffectSlot("OnTwoHandedAttackHit")]
[CEffectSlot("OnLanceLeadingCharge")]
public class CWarriorEffectEngine : CHeroEffectEngine
{
	/// <summary>
	/// True between ON_RAISE_SHIELD and ON_LOWER_SHIELD; the hit handlers read it to choose block
	/// effects.
	/// </summary>
	private bool m_shieldUp = false;
	/// <summary>
	/// Parent of each spawned shockwave, so a shockwave starts at the bubble's position and scale.
	/// </summary>
	public GameObject m_shieldBubble;
	public GameObject m_shieldShockWave;
	public GameObject m_chargeTrailMaker;
	public GameObject m_tauntShield;
	/// <summary>
	/// Handle to the charge or taunt super skill effect; it is set only for those two skills and is
	/// stopped and cleared when any super skill ends.
	/// </summary>
	CFxOffset m_superPack;

	public CWarriorEffectEngine() {}
	public override void Awake()
	{
		base.Awake();
		// Hidden before any callback is registered, so the taunt shell stays off until
		// ON_WARRIOR_SHOW_TAUNT_SHELL arrives.
		m_tauntShield.SetActiveRecursively(false);
		Actor.RegisterCallback(EEvents.ON_WARRIOR_LIGHT_ATTACK, new DActorSystemEvent(LightAttack));
		Actor.RegisterCallback(EEvents.ON_WARRIOR_HEAVY_ATTACK, new DActorSystemEvent(HeavyAttack));
		Actor.RegisterCallback(EEvents.ON_WARRIOR_LIGHT_ATTACK_DEPLOY, new DActorSystemEvent(LightAttackDeploy));
		Actor.RegisterCallback(EEvents.ON_WARRIOR_HEAVY_ATTACK_DEPLOY, new DActorSystemEvent(HeavyAttackDeploy));
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(StopAttack));
		// Raise and lower both go to ToggleShield, which tells them apart by event id.
		Actor.RegisterCallback(EEvents.ON_RAISE_SHIELD, new DActorSystemEvent(ToggleShield));
		Actor.RegisterCallback(EEvents.ON_SHIELD_HIT, new DActorSystemEvent(ShieldHit));
		Actor.RegisterCallback(EEvents.ON_LOWER_SHIELD, new DActorSystemEvent(ToggleShield));
		Actor.RegisterCallback(EEvents.ON_SHIELD_BREAKED, new DActorSystemEvent(ShieldBroken));
		Actor.RegisterCallback(EEvents.ON_WARRIOR_SHOW_TAUNT_SHELL, new DActorSystemEvent(ShowTauntShell));
		Actor.RegisterCallback(EEvents.ON_WARRIOR_HIDE_TAUNT_SHELL, new DActorSystemEvent(HideTauntShell));
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(LightHitTaken));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(HeavyHitTaken));
		Actor.RegisterCallback(EEvents.INTERACTION_HIT, new DActorSystemEvent(OnHit));
	}
	protected override void StartSuperSkill(EEvents id, object data)
	{
		if(data is CSkillCharge)
		{
			m_chargeTrailMaker.SetActiveRecursively(true);
			// The charge trail stays active until EndSuperSkill receives a CSkillCharge.
			m_superPack = CFxManager.StaticPlay("Players/Warrior/SSChargeRelease", gameObject, EFxControl.NetworkedWithControl);
		}
		else  if(data is CSkillTaunt)
		{
			m_superPack = CFxManager.StaticPlay("Players/Warrior/SSTaunt", gameObject, EFxControl.NetworkedWithControl);
		}
		else  if(data is CSkillBannerRage)
		{
			CFxManager.GetInstance().PlayLink(this, "OnCastBannerRage", EFxControl.Networked);
		}
		else  if(data is CSkillBannerHeal)
		{
			CFxManager.GetInstance().PlayLink(this, "OnCastBannerHeal", EFxControl.Networked);
		}
		else  if(data is CSkillBannerEnergy)
		{
			CFxManager.GetInstance().PlayLink(this, "OnCastBannerEnergy", EFxControl.Networked);
		}
		else  if(data is CSkillNeverSurrender)
		{
			CFxManager.GetInstance().PlayLink(this, "OnStartNeverSurrender", EFxControl.Networked);
		}
	}
	protected override void EndSuperSkill(EEvents p_id, object data)
	{
		// The stop happens before the type check, so whichever super skill ends, a stored charge
		// or taunt effect is stopped.
		if(m_superPack!=null)
		{
			m_superPack.Stop();
			m_superPack = null;
		}
		if(data is CSkillCharge)
		{
			m_chargeTrailMaker.SetActiveRecursively(false);
		}
		else  if(data is CSkillTaunt)
		{
		}
	}
	public void ShowTauntShell(EEvents p_id, object data)
	{
		m_tauntShield.SetActiveRecursively(true);
	}
	public void HideTauntShell(EEvents p_id, object data)
	{
		m_tauntShield.SetActiveRecursively(false);
	}
	public void ShieldHit(EEvents p_id, object data)
	{
		// A shield hit spawns no shockwave when its data is not a command or its source has no
		// collider.
		CBaseCmd cmd = data as CBaseCmd;
		if (cmd == null)
			return;
		if (cmd.Source == null || cmd.Source.collider == null)
			return;
		// The hit point is the centre of the source collider's bounds, not an exact contact point.
		Vector3 hitPoint = cmd.Source.collider.bounds.center;
		
		// Spawn Shockwave here
		GameObject shockwaveGO = (GameObject) GameObject.Instantiate(m_shieldShockWave);
		shockwaveGO.transform.parent = m_shieldBubble.transform;
		shockwaveGO.transform.localPosition = Vector3.zero;
		shockwaveGO.transform.localScale = Vector3.one;
		// Rotate so the front of the shockwave hits the enemy
		shockwaveGO.transform.rotation = Quaternion.FromToRotation(Vector3.up, hitPoint - shockwaveGO.transform.position);
		CShockWaveController shockWaveController = shockwaveGO.GetComponent<CShockWaveController>();
		shockWaveController.SetHitPoint(hitPoint);
	}
	
	protected override void Throw(EEvents p_id, object data)
	{
		CFxManager.StaticPlay("Players/Warrior/Throw", gameObject);
	}
	
	protected override void Knockback(EEvents p_id, object data)
	{
		CFxManager.StaticPlay("Players/Warrior/Knockdown", gameObject);
	}
	
	protected override void OnRoll(EEvents p_id, object data)
	{
		CFxManager.StaticPlay("Players/Warrior/Evade", gameObject);
	}
	
	protected override void Dead(EEvents id, object data)
	{
		base.Dead(id, data);
		CFxManager.StaticPlay("Players/Warrior/Death", gameObject);
	}
	
	protected override void HitTaken(EEvents p_id, object data)
	{
		base.HitTaken(p_id, data);
		CDamageCmd cmd = data as CDamageCmd;
		if (cmd != null)
		{
			// Only damage commands play an effect here; with the shield up, the hit-taken event
			// plays the light block effect instead of the normal hit effect.
			if (!m_shieldUp)
				CFxManager.StaticPlay("Players/Warrior/HitTaken", gameObject);
			else
				CFxManager.StaticPlay("Players/Warrior/BlockLightHit", gameObject);
		}
	}
	protected override void StartCooldownSkill(EEvents p_id, object data)
	{
		if (data == null)
		  return;
		if (data is CSkillPush)
		{
			CFxManager.StaticPlay("Players/Warrior/CSPush", gameObject);
		}
		else if (data is CSkillGroundSlam)
		{
			// The trail turned on here is turned off when EndCooldownSkill receives the same skill
			// type.
			ActivateWeaponTrail();
			CFxManager.StaticPlay("Players/Warrior/CSGroundSlam", gameObject);
		}
		else if (data is CSkillTeamCharge)
		{
			CFxManager.GetInstance().PlayLink(this, "OnLanceLeadingCharge", EFxControl.Networked);
		}
	}
	protected override void EndCooldownSkill(EEvents p_id, object data)
	{
		if (data == null)
		  return;

		if (data is CSkillGroundSlam)
		{
			DeactivateWeaponTrail();
		}
		// This forwards to the base after its own handling, while StartCooldownSkill does not call
		// its base.
		base.EndCooldownSkill(p_id, data);
	}
	
	private void LightHitTaken(EEvents p_id, object p_data)
	{
		// Plays only while the shield is up.
		if (m_shieldUp)
			CFxManager.StaticPlay("Players/Warrior/BlockLightHit", gameObject);
	}
	
	private void HeavyHitTaken(EEvents p_id, object p_data)
	{
		if (m_shieldUp)
			CFxManager.StaticPlay("Players/Warrior/BlockHeavyHit", gameObject);
	}
	
	private void ToggleShield(EEvents p_id, object p_data)
	{
		// ON_RAISE_SHIELD sets the flag, and every other event routed here clears it.
		m_shieldUp = p_id == EEvents.ON_RAISE_SHIELD;
	}
	
	private void ShieldBroken(EEvents p_id, object p_data)
	{
		CFxManager.StaticPlay("Players/Warrior/BlockBreak", gameObject);
	}
	
	private void OnHit(EEvents p_id, object p_data)
	{
		PlayLinkBasedOnClass("AttackHit");
	}
	
	private void LightAttack(EEvents id, object data)
	{
		PlayLinkBasedOnClass("LightAttack");
		ActivateWeaponTrail();
	}
	
	private void LightAttackDeploy(EEvents id, object data)
	{
		PlayLinkBasedOnClass("LightAttackDeploy");
	}
	
	private void HeavyAttack(EEvents id, object data)
	{
		PlayLinkBasedOnClass("HeavyAttack");
		ActivateWeaponTrail();
	}
	
	private void HeavyAttackDeploy(EEvents id, object data)
	{
		PlayLinkBasedOnClass("HeavyAttackDeploy");
	}
	
	private void StopAttack(EEvents id, object data)
	{
		DeactivateWeaponTrail();
	}
	
	private void PlayLinkBasedOnClass(string p_suffix)
	{
		// The prefix comes from the actor's class; for example, a lance actor with suffix
		// HeavyAttackDeploy yields OnLanceHeavyAttackDeploy. For an actor of none of the three
		// styles the prefix stays empty and the name is On plus the suffix.
		string classStyleName = string.Empty;
		if (Actor is CSwordAndShieldWarriorActor)
		  classStyleName = "SwordShield";
		else if (Actor is CHammerWarriorActor)
		  classStyleName = "TwoHanded";
		else if (Actor is CLanceWarriorActor)
		  classStyleName = "Lance";
	  
		PlayLink("On" + classStyleName + p_suffix);
	}
	protected override void StatusEntered(EEvents id, object data)
	{
		// The tired effect plays before the base status handling runs.
		if(data is CStatusTired)
		{
			CFxManager.StaticPlay("Players/Warrior/Tired", gameObject);
		}
		base.StatusEntered(id, data);
	}
}
