/*
 * Tank enemy whose shield guards the sides it covers. From those sides it blocks slowing, tagging
 * and freezing commands, absorbs damage before life, and turns hits into shield-hit events.
 * FilterExecute, TakeDamage and TakeHit each ask the shield whether the current command's origin
 * is covered. Shield break and death both interrupt the charge tool, and shield break also gives
 * the melee attack more range and a shorter cooldown.
 */
using UnityEngine;

public class CTankEnemyActor : CEnemyActor
{
	private CGPShield m_shield = null;
	private CTankChargeTool m_chargeTool = null;
	private IRulesSemaphore	m_turnSem = null;
	
	////////////////////////////////////////////////////////////7
	
	// Use this for initialization
	private void Awake ()
	{
		base.Awake();
		
		m_turnSem = GetSemaphore(new []{ERules.TURN});
		
		m_shield = GetComponent<CGPShield>();
		m_chargeTool = GetComponent<CTankChargeTool>();
		// Both callbacks interrupt the charge tool, so a charge in progress stops on death or on
		// shield break.
		RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
		RegisterCallback(EEvents.ON_SHIELD_BREAKED, OnShieldBreak);
	}
	
	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		// Push case
		if(command is CPushCmd && m_shield.IsShielded())
		{
			// Vs Hero, even with shield, immune to push :'-(
			if(command.Source.GetComponent<CHeroActor>() != null)
			{
				// While shielded, a push from a hero is stopped whichever side it comes from.
				return EExecuteReturn.STOP;
			}
		}

		if(m_shield && m_shield.IsShieldProtected(command.Origin))
		{
			// Slow, explosive tag and ice cube commands from a covered side are absorbed, raising
			// only the shield-hit event.
			if(	command is CSlowCmd || 
				command is CExplosiveTagCmd|| 
				command is CIceCubeCmd)
			{
				TriggerEvent(EEvents.ON_SHIELD_HIT);
				return EExecuteReturn.STOP;
			}
		}
		
		return base.FilterExecute(command);
	}
	
	public override void TakeDamage(int damage, bool useArmor)
	{
		// Example: with shield 30 and damage 50, the shield drops to 0 and shieldDamage becomes 50
		// − 30 = 20 for life. With damage 10, the shield drops to 20 and shieldDamage becomes 0,
		// leaving life untouched.
		int shieldDamage = damage;
		if(m_shield.IsShieldProtected(GetCurrentCmd().Origin))
		{
			// Amount of damage on shield
			int restOfShield = m_shield.m_shieldLife;
			{
				m_shield.SetShieldLife(Mathf.Max(m_shield.GetShieldLife() - damage, 0));
			}
			shieldDamage -= restOfShield - m_shield.m_shieldLife;
		}
		
		// Yet remain damage !
		if(shieldDamage > 0)
		{
			base.TakeDamage(shieldDamage, useArmor);
		}
	}
	
	private void OnDeath(EEvents id, object data)
	{
		m_chargeTool.Interrupt();
	}
	
	private void OnShieldBreak(EEvents id, object data)
	{
		m_chargeTool.Interrupt();
		
		CMeleeAttack melee = GetComponent<CMeleeAttack>();
		if(melee)
		{
			// After the shield breaks, the melee range becomes 8 and its cooldown 0.3.
			melee.m_range = 8;
			melee.SetCooldown(0.3f);
		}
		
		if(IsDMPossessed())
		{
			CDMMain.GetDMModule<CDMMain>().GetDMActor().RemoveSpellFromView( m_chargeTool );
		}
	}
	
	public override bool TakeHit(EHitIntensity p_hit)
	{
		// Small probability to avoid the hit
		if(Random.value < m_dodgeRate)
			return false;
		
		// Check if protege by shield
		CBaseCmd lastCmd = GetCurrentCmd();		
		// A covered side ends here with true and no hit reaction; false is returned only for a
		// dodge.
		if(!IsShieldProtected(lastCmd.Origin))
		{
			TriggerEvent(EEvents.ON_ANY_HIT, GetCurrentCmd());
		}
		else
		{
			// Dont send the event because it will do multiple things that we don't want.
			TriggerEvent(EEvents.ON_SHIELD_HIT, GetCurrentCmd());
			return true;
		}

		if(p_hit == EHitIntensity.NONE)
		{
			Actor.TriggerEvent(EEvents.ON_ORDINARY_HIT, GetCurrentCmd());
			return true;
		}
		
		// Resisted intensities or a frozen tank get no reaction but still return true.
		if(m_hitResistance.TestResistance(p_hit) || m_frozen)
		{
			return true;
		}
		
		switch(p_hit)
		{
		case EHitIntensity.LIGHT_HIT: 
			TakeLightHit(); 
			break;
		case EHitIntensity.MEDIUM_HIT:
			TakeMediumHit();  
			break;
		case EHitIntensity.HEAVY_HIT:
			TakeHeavyHit(); 
			break;
		}
		return true;
	}
	
	protected override void TakeHeavyHit()
	{
		// If got a shield, go on !
		if(m_shield.IsShielded())
		{
			// Stop Attack for lock rotation
			m_turnSem.Lock();
			
			// From a covered side a heavy hit is downgraded to a light hit. From an uncovered side
			// it raises the back-hit event and plays the full heavy reaction.
			if(!m_shield.IsShieldProtected(GetCurrentCmd().Origin))
			{
				TriggerEvent(EEvents.ON_SHIELD_BACK_HEAVY_HIT);
				base.TakeHeavyHit();
			}
			else
			{
				TakeLightHit();
			}

			m_turnSem.Unlock();
		}
		else
		{	
			base.TakeHeavyHit();
		}
	}
	
	protected override void TakeLightHit()
	{
		// If got a shield, go on !
		if(m_shield.IsShielded())
		{
			// Stop Attack for lock rotation
			m_turnSem.Lock();
			
			// Both branches play the base light hit; only an uncovered side adds the back-hit
			// event.
			if(!m_shield.IsShieldProtected(GetCurrentCmd().Origin))
			{
				TriggerEvent(EEvents.ON_SHIELD_BACK_LIGHT_HIT);
				base.TakeLightHit();
			}
			else
			{
				base.TakeLightHit();
			}

			m_turnSem.Unlock();
		}
		else
		{	
			base.TakeLightHit();
		}
	}
	
	public bool IsShieldProtected(Vector3 pos)
	{
		return m_shield.IsShieldProtected(pos);
	}
	
	public bool IsShielded()
	{
		return m_shield.IsShielded();
	}
	
	protected override void SpecificPossessChanges()
	{
		base.SpecificPossessChanges();
		
		// Make him attack when possessed
		CMeleeAttack att = GetComponent<CMeleeAttack>();
		if(att)
			att.ForceReady();
		
		// Possession doubles the shield life, for example 40 becomes 80.
		m_shield.m_shieldLife *= 2;
	}
	
	public override bool IsBasicEnemy()
	{
		return true;
	}
}
