/*
 * On start, plays a target sound at once and a drop sound after m_soundLaunchDelay.
 * PreExplosionSet plays the pre-explosion effect, and a disable during play plays the destroy
 * effect.
 */
using UnityEngine;

[CEffectSlot("OnPreExplosion")]
[CEffectSlot("OnDestroy")]
public class CDmBombEffectEngine : CBaseEffectEngine 
{
	/// <summary>
	/// Delay handed to PlaySound for the drop sound, counted from Start.
	/// </summary>
	public float m_soundLaunchDelay = 1.0f;

	public override void Start()
	{
		base.Start();

		PlaySound("Sounds/DM/Spells/BombTarget");
		PlaySound(m_soundLaunchDelay, "Sounds/DM/Spells/BombDrop");
	}

	protected override void OnDisable()
	{
		if (Application.isPlaying)
		{
			CFxManager.GetInstance().PlayLink (this, "OnDestroy", EFxControl.Networked);
		}

		base.OnDisable();
	}

	public void PreExplosionSet(float time)
	{				
		Delayed();
	}

	private void Delayed()
	{
		CFxManager.GetInstance().PlayLink(this, "OnPreExplosion", EFxControl.Networked);
	}
}
