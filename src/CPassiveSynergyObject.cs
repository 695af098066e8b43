/*
 * Base for passive synergy objects that react when an active synergy object reaches them. Interact
 * dispatches on the active object's concrete type to one of four abstract handlers that subclasses
 * implement. Helper methods turn the two damage types into command lists: pulse commands apply if
 * either object has the element, while inferno commands look only at this object's own type.
 * CreatesPulse runs the pulse commands on every actor the damage object's faction can hit or aid
 * within its pulse range and plays an effect for each element that has one mapped.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class CPassiveSynergyObject : CBaseSynergyObject
{
	private static string PULSE_SYNERGY_FX_PATH;

	/// <summary>
	/// Maps each element to its pulse effect resource path; a damage type missing here simply plays
	/// no effect.
	/// </summary>
	private static Dictionary<EDamageType, string> FX_SYNERGY_PULSE;

	protected CActor m_actor;

	static CPassiveSynergyObject()
	{
		PULSE_SYNERGY_FX_PATH = "Fxs/Synergy/Pulse/";
		Dictionary<EDamageType, string> dictionary = new Dictionary<EDamageType, string>();
		dictionary.Add(EDamageType.FIRE, PULSE_SYNERGY_FX_PATH + "pulseFire");
		dictionary.Add(EDamageType.ICE, PULSE_SYNERGY_FX_PATH + "pulseIce");
		dictionary.Add(EDamageType.BLADES, PULSE_SYNERGY_FX_PATH + "pulseBlades");
		dictionary.Add(EDamageType.CURSE, PULSE_SYNERGY_FX_PATH + "pulseCurse");
		dictionary.Add(EDamageType.HOLY, PULSE_SYNERGY_FX_PATH + "pulseHoly");
		dictionary.Add(EDamageType.LIGHTNING, PULSE_SYNERGY_FX_PATH + "pulseLighting");
		FX_SYNERGY_PULSE = dictionary;
	}	
	
	private void Start()
	{
		// Cached in Start, so code running before Start sees no actor.
		m_actor = GetComponent<CActor>();
	}

	public void Interact(CActiveSynergyObject aso)
	{
		if (aso is CDamageSynergyObject)
		{
			InteractToDamage((CDamageSynergyObject)aso);
		}
		else if (aso is CPushSynergyObject)
		{
			InteractToPush((CPushSynergyObject)aso);
		}
		else if (aso is CProjectileSynergyObject)
		{
			InteractToProjectile((CProjectileSynergyObject)aso);
		}
		else
		{
			// Everything not matched above is handled as a swing through a direct cast.
			InteractToSwing((CSwingSynergyObject)aso);
		}
	}

	protected abstract void InteractToDamage(CDamageSynergyObject aso);

	protected abstract void InteractToPush(CPushSynergyObject aso);

	protected abstract void InteractToProjectile(CProjectileSynergyObject aso);

	protected abstract void InteractToSwing(CSwingSynergyObject aso);

	protected void CreatesPulse(CDamageSynergyObject dso, CPassiveSynergyObject pso)
	{
		IFaction faction;
		// The faction is looked up from the damage object's faction name, so hit and aid targets
		// are relative to the attacker's side.
		CFactions.GetInstance().GetFaction(dso.m_faction, out faction);
		IList<CActor> hitList = faction.GetAllIHitInRange(dso.transform.position, dso.m_pulseRange);
		// The commands are built once and the same instances are executed on every target.
		CBaseCmd[] hitCmd = GetHitPulseCommands(dso);
		foreach (CActor target in hitList)
		{
			for (int i = 0; i < hitCmd.Length; i++)
			{
				target.ExternalExecute(hitCmd[i]);
			}
		}
		IList<CActor> aidList = faction.GetAllIAidInRange(dso.transform.position, dso.m_pulseRange);
		CBaseCmd[] aidCmd = GetAidPulseCommands(dso);
		foreach (CActor target in aidList)
		{
			for (int i = 0; i < aidCmd.Length; i++)
			{
				target.ExternalExecute(aidCmd[i]);
			}
		}

		// Each element with a mapped effect plays at the damage object's position; if both objects
		// share a type, that effect plays twice.
		if (FX_SYNERGY_PULSE.ContainsKey(dso.m_damageType))
		{
			CFxManager.StaticPlay(FX_SYNERGY_PULSE[dso.m_damageType], dso.transform.position);
		}
		if (FX_SYNERGY_PULSE.ContainsKey(pso.m_damageType))
		{
			CFxManager.StaticPlay(FX_SYNERGY_PULSE[pso.m_damageType], dso.transform.position);
		}
	}

	protected CBaseCmd[] GetAidPulseCommands(CActiveSynergyObject aso)
	{
		List<CBaseCmd> cmds = new List<CBaseCmd>();
		// The heal applies if either object is HOLY.
		if (m_damageType == EDamageType.HOLY || aso.m_damageType == EDamageType.HOLY)
		{
			cmds.Add(new CHealCmd(aso.Source, K_PULSE_HOLY_HEAL_VALUE));
		}
		return cmds.ToArray();
	}

	protected CBaseCmd[] GetHitPulseCommands(CActiveSynergyObject aso)
	{
		List<CBaseCmd> cmds = new List<CBaseCmd>();
		// FIRE, ICE, BLADES, CURSE and LIGHTNING are tested in that order against both objects,
		// and only the first match is used. E.g. with this object ICE and the active one FIRE, the
		// fire commands are built. Their damage is still tagged with this object's m_damageType,
		// ICE in that example.
		if (m_damageType == EDamageType.FIRE || aso.m_damageType == EDamageType.FIRE)
		{
			cmds.Add(new CDamageCmd(aso.Source, K_PULSE_FIRE_DAMAGE, new CHitInflictInfo(0, 0, 0, 1), m_damageType));
			cmds.Add(new CBurnDamageCmd(aso.Source, K_PULSE_FIRE_BURN_DAMAGE, K_PULSE_FIRE_BURN_DURATION));
		}
		else if (m_damageType == EDamageType.ICE || aso.m_damageType == EDamageType.ICE)
		{
			cmds.Add(new CStunCmd(aso.Source, false, K_PULSE_ICE_STUN_DURATION, false, m_damageType));
		}
		else if (m_damageType == EDamageType.BLADES || aso.m_damageType == EDamageType.BLADES)
		{
			cmds.Add(new CDamageCmd(aso.Source, K_PULSE_BLADES_DAMAGE, new CHitInflictInfo(0, 0, 0, 1), m_damageType));
		}
		else if(m_damageType == EDamageType.CURSE || aso.m_damageType == EDamageType.CURSE)
		{
			cmds.Add(new CDamageCmd(aso.Source, K_PULSE_CURSE_DAMAGE, new CHitInflictInfo(1, 0, 0, 0), m_damageType));
			cmds.Add(new CCurseStatusCmd(aso.Source, K_PULSE_CURSE_DURATION, K_PULSE_CURSE_ARMOR_REDUCTION));
		}
		else if(m_damageType == EDamageType.LIGHTNING || aso.m_damageType == EDamageType.LIGHTNING)
		{
			cmds.Add(new CStunCmd(aso.Source, false, K_PULSE_ELETRIC_STUN_DURATION, false, m_damageType));
			cmds.Add(new CDamageCmd(aso.Source, K_PULSE_ELETRIC_DAMAGE, new CHitInflictInfo(0, 1, 0, 0), m_damageType));
		}
		return cmds.ToArray();
	}

	protected List<CBaseCmd> GetAidInfernoCommands(CActiveSynergyObject aso)
	{
		List<CBaseCmd> cmds = new List<CBaseCmd>();
		// Unlike the pulse helpers, the inferno helpers check only this object's type and return a
		// List instead of an array.
		if (m_damageType == EDamageType.HOLY)
		{
			cmds.Add(new CHealCmd(aso.Source, K_INFERNO_HOLY_HEAL_VALUE));
		}
		return cmds;
	}

	protected List<CBaseCmd> GetHitInfernoCommands(CActiveSynergyObject aso)
	{
		List<CBaseCmd> cmds = new List<CBaseCmd>();
		if (m_damageType == EDamageType.FIRE)
		{
			cmds.Add(new CBurnDamageCmd(aso.Source, K_INFERNO_FIRE_BURN_DAMAGE, K_INFERNO_FIRE_BURN_DURATION));
			cmds.Add(new CDamageCmd(aso.Source, K_INFERNO_FIRE_DAMAGE, new CHitInflictInfo(0, 0, 0, 1), m_damageType));
		}
		else if (m_damageType == EDamageType.ICE)
		{
			cmds.Add(new CStunCmd(aso.Source, false, K_INFERNO_ICE_STUN_DURATION, false, EDamageType.ICE));
		}
		else if (m_damageType == EDamageType.BLADES)
		{
			cmds.Add(new CDamageCmd(aso.Source, K_INFERNO_BLADES_DAMAGE, new CHitInflictInfo(0, 0, 0, 1), m_damageType));
		}
		else if (m_damageType == EDamageType.CURSE)
		{
			cmds.Add(new CCurseStatusCmd(aso.Source, K_INFERNO_CURSE_DURATION, K_INFERNO_CURSE_ARMOR_REDUCTION));
			cmds.Add(new CDamageCmd(aso.Source, K_INFERNO_CURSE_DAMAGE, new CHitInflictInfo(1, 0, 0, 0), m_damageType));
		}
		else if (m_damageType == EDamageType.LIGHTNING)
		{
			cmds.Add(new CStunCmd(aso.Source, false, K_INFERNO_ELETRIC_STUN_DURATION, false, m_damageType));
			cmds.Add(new CDamageCmd(aso.Source, K_INFERNO_ELETRIC_DAMAGE, new CHitInflictInfo(0, 1, 0, 0), m_damageType));
		}
		else if (m_damageType == EDamageType.HOLY)
		{
			cmds.Add(new CStunCmd(aso.Source, false, K_INFERNO_HOLY_STUN_DURATION, false, EDamageType.HOLY));
			cmds.Add(new CDamageCmd(aso.Source, K_INFERNO_HOLY_DAMAGE, new CHitInflictInfo(0, 1, 0, 0), EDamageType.HOLY));
		}
		return cmds;
	}
}
