/*
 * Plays the summon and looping effects on start. On a mage orb explosion event, it stops both and
 * plays the death effect.
 */
using UnityEngine;

[CEffectSlot("OnDeath")]
[CEffectSlot("OnSummon")]
[CEffectSlot("LoopFX")]
public class CHippoBubbleEffectEngine : CBaseEffectEngine
{
	public const string FX_SUMMON = "OnSummon";
	public const string FX_DEATH = "OnDeath";
	private CFxOffset m_summonFx;
	private CFxOffset m_loopFx;

	public override void Start()
	{
		base.Start();
		EventEngine.RegisterCallback(EEvents.ON_MAGE_ORB_EXPLOSION, (id, data) =>
		{
			StopAndClear(ref m_summonFx);
			StopAndClear(ref m_loopFx);
			CFxManager.GetInstance().PlayLink(this, FX_DEATH, EFxControl.Networked);
		});

		m_summonFx = CFxManager.GetInstance().PlayLink(this, FX_SUMMON, EFxControl.NetworkedWithControl);
		m_loopFx = CFxManager.GetInstance().PlayLink(this, "LoopFX", EFxControl.NetworkedWithControl);
	}

	protected override void OnDisable()
	{
		StopAndClear(ref m_summonFx);
		StopAndClear(ref m_loopFx);
		// Both handles are stopped and cleared before the base class disables, which also covers
		// the case where the component is disabled without any explosion.
		base.OnDisable();
	}
}
