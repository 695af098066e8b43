/*
 * Plays the idle effect at start, and when the weak spot's life reaches zero, a death effect and
 * hit sound.
 */
using UnityEngine;
[CEffectSlot("OnDeath")]
[CEffectSlot("Idle")]
public class CTreantWeakSpotEffectEngine : CBaseEffectEngine 
{
	public override void Start ()
	{
		base.Start ();
		PlayLink("Idle");
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE,delegate(EEvents id, object data) {
            PlayLink("OnDeath");
            PlaySound(0,"Sounds/Enemies/CK/Treant/UltraLogHitTaken");
		});
	}
}
