/*
 * Starts the heal-area sounds and effects when the object starts, and stops the looping sound and
 * visual when it is disabled.
 */
using UnityEngine;

[CEffectSlot("LifeTimeFX")]
[CEffectSlot("OnStart")]
public class CDMMonsterHealAreaEffectEngine : CBaseEffectEngine
{
	// actor sound and visual packs
	CFxOffset m_healFX = null;
	CFxOffset m_healSoundFX = null;

	public override void Start()
	{
		base.Start();
		
		// Only the instance that owns this object starts playback; elsewhere both handles stay
		// null, so OnDisable has nothing to stop.
		if (CNetwork.IsMine(this))
		{
			PlaySound("Sounds/DM/Spells/HealArea");

			CFxManager.GetInstance().PlayLink(this, "OnStart", EFxControl.Networked);

			// loop heal ambient sound
			m_healSoundFX = PlaySound("Sounds/DM/Spells/HealAreaLoop");

			m_healFX = CFxManager.GetInstance().PlayLink(this, "LifeTimeFX", EFxControl.NetworkedWithControl);
		}
	}

	protected override void OnDisable()
	{
		// Stopping is skipped when the disable happens outside play mode.
		if (Application.isPlaying)
		{
			// stop sound
			if (m_healSoundFX != null)
				m_healSoundFX.Stop();
			
			// stop visual pack
			if (m_healFX != null)
				m_healFX.Stop();
		}

		base.OnDisable();
	}
}
