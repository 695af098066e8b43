/*
 * Plays the summon effect on start, a hit effect on every hit event and the death effect at zero
 * life. HitTaken first walks the hit command's parent chain to learn whether any command in it was
 * critical. It then maps the damage type of a damage command to one of the declared slots.
 */
using UnityEngine;

[CEffectSlot("OnCriticalDeath")]
[CEffectSlot("OnFireHit")]
[CEffectSlot("OnFireCriticalHit")]
[CEffectSlot("OnLightiningCriticalHit")]
[CEffectSlot("OnLightiningHit")]
[CEffectSlot("OnSummon")]
[CEffectSlot("OnCriticalHit")]
[CEffectSlot("OnHit")]
[CEffectSlot("OnIceCriticalHit")]
[CEffectSlot("OnIceHit")]
[CEffectSlot("OnDeath")]
public class CDMRessrrectionTowerBombEffectEngine : CBaseEffectEngine
{
	public override void Start()
	{
		base.Start();

		CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);

		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, HitTaken);
	}

	protected void HitTaken(EEvents id, object data)
	{
		CBaseCmd cmd = data as CBaseCmd;

		CBaseCmd curCmd = cmd;

		bool isCriticalHit = false;
		// Walks from the hit command up through its parents and stops at the first one flagged
		// critical, so the result is true if any command in the chain is critical. For example, a
		// hit whose parent is critical ends the loop with true. If data is not a CBaseCmd, the
		// loop is skipped and the hit counts as non-critical.
		while (curCmd != null)
		{
			isCriticalHit = curCmd.m_critical;
			curCmd = curCmd.Parent;
			if (isCriticalHit == true)
				break;
		}

		// Only damage commands pick an effect; any other hit data plays nothing, even when
		// critical.
		CDamageCmd dmgCmd = data as CDamageCmd;
		if (dmgCmd != null)
		{
			switch(dmgCmd.m_type)
			{
			case EDamageType.FIRE:
				if (isCriticalHit)
				{
					CFxManager.GetInstance().PlayLink(this, "OnFireCriticalHit", EFxControl.Networked);
				}
				else
				{
					CFxManager.GetInstance().PlayLink(this, "OnFireHit", EFxControl.Networked);
				}
				break;
			case EDamageType.ICE:
				if (isCriticalHit)
				{
					CFxManager.GetInstance().PlayLink(this, "OnIceCriticalHit", EFxControl.Networked);
				}
				else
				{
					CFxManager.GetInstance().PlayLink(this, "OnIceHit", EFxControl.Networked);
				}
				break;
			case EDamageType.LIGHTNING:
				if (isCriticalHit)
				{
					CFxManager.GetInstance().PlayLink(this, "OnLightiningCriticalHit", EFxControl.Networked);
				}
				else
				{
					CFxManager.GetInstance().PlayLink(this, "OnLightiningHit", EFxControl.Networked);
				}
				break;
			case EDamageType.NORMAL:
				if (isCriticalHit)
				{
					CFxManager.GetInstance().PlayLink(this, "OnCriticalHit", EFxControl.Networked);
				}
				else
				{
					CFxManager.GetInstance().PlayLink(this, "OnHit", EFxControl.Networked);
				}
				break;
			// Damage types other than the four handled ones play no hit effect.
			default:
				break;
			}
		}
	}

	protected void OnDeath(EEvents e, object data)
	{
		CFxManager.GetInstance().PlayLink (this, "OnDeath", EFxControl.Networked);
	}
}
