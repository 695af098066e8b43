/*
 * Keeps one handle per looping state effect (cow push, freeze, stun, fuse sound, possession) and
 * starts or stops them from actor events and status changes. Before starting an effect, it calls
 * StopAndClear on that same handle, so at most one instance per slot plays. StopAllStates ends
 * them all after the base states. Critical deaths get their own handling.
 */
using UnityEngine;

[CEffectSlot("OnMinoCowPush")]
[CEffectSlot("OnFused")]
[CEffectSlot("OnFreezed")]
[CEffectSlot("OnStunned")]
[CEffectSlot("OnCriticalDeath")]
[CEffectSlot("OnBeePossess")]
public class CEnemyBasicEffectEngine : CEnemyEffectEngine
{
	CFxOffset m_minoPushFx = null;
	CFxOffset m_freezeFx = null;
	CFxOffset m_stunFx = null;
	CFxOffset m_fusedSound = null;
	CFxOffset m_beePossessFx = null;

	public override void Awake()
	{
		base.Awake();
		
		// mino cow push callbacks
		Actor.RegisterCallback(EEvents.MINOCOW_PUSH, (id, data) => {
			// Stopping the previous push effect first makes repeated pushes restart the effect
			// instead of stacking it.
			StopAndClear(ref m_minoPushFx);
			m_minoPushFx = CFxManager.GetInstance().PlayLink(this, "OnMinoCowPush", EFxControl.NetworkedWithControl);
				});

		Actor.RegisterCallback(EEvents.SPECTRE_POSSESS_IN, (id, data) => {
			// Possession starts only when none is playing; further possess-in events are ignored
			// until possess-out clears the handle.
			if(m_beePossessFx == null)
			{
				m_beePossessFx = CFxManager.GetInstance().PlayLink(this, "OnBeePossess", EFxControl.NetworkedWithControl);
			}
		});
	
		// stop posses FX
		Actor.RegisterCallback(EEvents.SPECTRE_POSSESS_OUT, (id, data) => {
			StopAndClear(ref m_beePossessFx);
		});
	}

	protected override void StopAllStates()
	{
		base.StopAllStates();
		StopAndClear(ref m_minoPushFx);
		StopAndClear(ref m_freezeFx);
		StopAndClear(ref m_stunFx);
		StopAndClear(ref m_fusedSound);
		StopAndClear(ref m_beePossessFx);
	}

	protected override void StatusEnter (EEvents id, object data)
	{
		// Null status data returns before the base handler runs.
		if(data == null)
		{
			return;
		}
		base.StatusEnter (id, data);

		if (data is CStatusExplosiveShot)
		{
			// The fuse visual uses the inherited m_explosiveFx handle, while the fuse sound is
			// tracked in m_fusedSound; both are replaced together on each new fuse.
			StopAndClear(ref m_explosiveFx);
			StopAndClear(ref m_fusedSound);
			m_explosiveFx = CFxManager.GetInstance().PlayLink(this, "OnFused", EFxControl.NetworkedWithControl);
			m_fusedSound = PlaySound("Players/Rogue/CSExplosiveShotFuse");
		}
		else if (data is CStunnedStatus) 
		{
			CStunnedStatus stun = (CStunnedStatus)data;
			// Ice stuns show the freeze effect and any other stun type shows the stun effect.
			// StatusRemoval follows the same split, so the matching handle is stopped.
			if (stun.m_stunType == EDamageType.ICE)
			{
				StopAndClear(ref m_freezeFx);
				m_freezeFx = CFxManager.GetInstance().PlayLink(this, "OnFreezed", EFxControl.NetworkedWithControl);
			}
			else{
				StopAndClear(ref m_stunFx);
				m_stunFx = CFxManager.GetInstance().PlayLink(this, "OnStunned", EFxControl.NetworkedWithControl);
			}
		}
	}

	protected override void StatusRemoval (EEvents id, object data)
	{
		base.StatusRemoval (id, data);
		// Removing a push status ends the cow-push effect.
		if (data is CStatusPush)
		{
			StopAndClear(ref m_minoPushFx);
		}
		else if (data is CStunnedStatus) 
		{
			CStunnedStatus stun = (CStunnedStatus)data;
			if (stun.m_stunType == EDamageType.ICE)
			{
				StopAndClear(ref m_freezeFx);
			}
			else{
				StopAndClear(ref m_stunFx);
			}
		}
	}

	protected override void CreateDeathFX(bool isCritical, bool isIceCubed)
	{
		// Critical kills hide the mesh. An ice-cubed critical kill stops there with no effect;
		// otherwise the critical death effect plays. Non-critical deaths use the base effect.
		if(isCritical)
		{
			VanishMesh(true);
			if(isIceCubed)
				return;
			 CFxManager.GetInstance().PlayLink(this,"OnCriticalDeath", EFxControl.Networked);
		}else
			base.CreateDeathFX (isCritical, isIceCubed);
	}
}
