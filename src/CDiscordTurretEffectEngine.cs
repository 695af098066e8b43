/*
 * On start, plays the summon effect and a controlled lifetime loop, and plays an attack effect on
 * each attack event. When disabled in play mode, it stops the loop and plays the destroy effect.
 */
using UnityEngine;

[CEffectSlot("OnTurretAttack")]
[CEffectSlot("LifeTimeFx")]
[CEffectSlot("OnSummon")]
[CEffectSlot("OnDestroy")]
public class CDiscordTurretEffectEngine : CBaseEffectEngine
{
	CFxOffset m_loopFx;

	public override void Start()
	{
		base.Start();

		CFxManager.GetInstance().PlayLink (this, "OnSummon", EFxControl.Networked);

		m_loopFx = CFxManager.GetInstance().PlayLink(this, "LifeTimeFx", EFxControl.NetworkedWithControl);

		// Each attack start plays a new networked attack effect; no handle is kept for it.
		EventEngine.RegisterCallback(EEvents.ON_START_ATTACKING, (id, data) => PlayLink("OnTurretAttack", EFxControl.Networked));
	}

	protected override void OnDisable()
	{
		if (Application.isPlaying)
		{
			m_loopFx.Stop();
			
			CFxManager.GetInstance().PlayLink (this, "OnDestroy", EFxControl.Networked);
		}

		base.OnDisable();
	}
}
