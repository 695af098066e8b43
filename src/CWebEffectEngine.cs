/*
 * Plays effects for a web object. It plays a summon sound and link when it starts, a hit link
 * chosen by damage type and criticality when hit, and a destroy sound with a normal or critical
 * death link when its life reaches zero. Criticality is found by walking the command's Parent
 * chain until a command with m_critical set is found.
 */
using UnityEngine;

[CEffectSlot("OnHit")]
[CEffectSlot("OnFireHit")]
[CEffectSlot("OnFireCriticalHit")]
[CEffectSlot("OnSummon")]
[CEffectSlot("OnCriticalDeath")]
[CEffectSlot("OnCriticalHit")]
[CEffectSlot("OnIceCriticalHit")]
[CEffectSlot("OnIceHit")]
[CEffectSlot("OnLightiningCriticalHit")]
[CEffectSlot("OnDeath")]
[CEffectSlot("OnLightiningHit")]
public class CWebEffectEngine : CBaseEffectEngine
{
	public CWebEffectEngine() {}
	public override void Awake()
	{
		base.Awake();
		
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDie));
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(HitTaken));
	}
	
	public override void Start()
	{
		base.Start();
		PlaySound("Sounds/Enemies/Spider/WebHit");
		CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);
	}
	protected void HitTaken(EEvents p_id, object data)
	{
		CBaseCmd cmd = (data as CBaseCmd);
		CBaseCmd check = (data as CBaseCmd);
		bool isCritical = false;
		
		// Walks from the given command up through its parents and stops at the first critical one.
		// For example, a non-critical command whose parent is critical counts as critical. Data
		// that is not a command leaves the flag false.
		while (check != null)
		{
			isCritical = check.m_critical;
			check = check.Parent;
			if (isCritical == true)
				break;
		}
		
		CDamageCmd dataAsCmd = data as CDamageCmd;
		// Only damage commands play a hit link, and damage types other than the four cases below
		// play nothing.
		if (dataAsCmd != null)
		{
			switch(dataAsCmd.m_type)
			{
				case EDamageType.FIRE: 
					if (isCritical == true)
					{
						CFxManager.GetInstance().PlayLink(this, "OnFireCriticalHit", EFxControl.Networked);
					}
					else
					{
						CFxManager.GetInstance().PlayLink(this, "OnFireHit", EFxControl.Networked);						
					}
					break;
				case EDamageType.ICE:
					if (isCritical == true)
					{
						CFxManager.GetInstance().PlayLink(this, "OnIceCriticalHit", EFxControl.Networked);
					}
					else
					{
						CFxManager.GetInstance().PlayLink(this, "OnIceHit", EFxControl.Networked);						
					}
					break;
				case EDamageType.LIGHTNING:
					if (isCritical == true)
					{
						CFxManager.GetInstance().PlayLink(this, "OnLightiningCriticalHit", EFxControl.Networked);
					}
					else
					{
						CFxManager.GetInstance().PlayLink(this, "OnLightiningHit", EFxControl.Networked);						
					}
					break;	
				case EDamageType.NORMAL:
					if (isCritical == true)
					{
						CFxManager.GetInstance().PlayLink(this, "OnCriticalHit", EFxControl.Networked);
					}
					else
					{
						CFxManager.GetInstance().PlayLink(this, "OnHit", EFxControl.Networked);						
					}
					break;
			}
		}
	}
	protected void OnDie(EEvents p_id, object data)
	{
		CBaseCmd cmd = (data as CBaseCmd);
		CBaseCmd check = (data as CBaseCmd);
		bool isCritical = false;
		
		while (check != null)
		{
			isCritical = check.m_critical;
			check = check.Parent;
			if (isCritical == true)
				break;
		}
		PlaySound("Sounds/Enemies/Spider/WebDestroy");
		if (isCritical == true)
		{
			// On a critical death, every renderer without a particle system is hidden, so the
			// web's meshes disappear while its particles keep showing.
			Renderer[] renderers = GetComponentsInChildren<Renderer>();
			for(int i=0; i<renderers.Length; i++)
			{
				if (renderers[i].particleSystem == null)
					renderers[i].enabled = false;
			}
			
			// An ice cube command still hides the renderers and plays the destroy sound, but it
			// skips the critical death link.
			if (cmd is CIceCubeCmd)
			{
				return;
			}
			
			CFxManager.GetInstance().PlayLink(this, "OnCriticalDeath", EFxControl.Networked);
		}
		else
		{
			CFxManager.GetInstance().PlayLink(this, "OnDeath", EFxControl.Networked);
		}
	}
}
