/*
 * Plays the summon and idle effects when a log wakes, and a rolling sound loop only on the owner's
 * side.
 */
using UnityEngine;
[CEffectSlot("OnDeath")]
[CEffectSlot("OnSummon")]
[CEffectSlot("Idle")]
public class CTreantUltraLogEffectEngine : CBaseEffectEngine {

	public override void Awake ()
	{
		base.Awake ();
		PlayLink("OnSummon");
		PlayLink("Idle");
		CFxOffset rollingSound = null;
		if(CNetwork.IsMine(this))
			rollingSound = CFxManager.StaticPlay("Sounds/Enemies/CK/Treant/UltraLogLoop", gameObject,EFxControl.NetworkedWithControl);
		// When straight-line movement ends, plays the death effect and sound. rollingSound stays
		// null on non-owners, so they skip the Stop.
		Actor.RegisterCallback(EEvents.STRAIGHT_LINE_MOVE_END,delegate(EEvents id, object data) {
			PlayLink("OnDeath");
			PlaySound(0,"Sounds/Enemies/CK/Treant/UltraLogDeath");
			if(rollingSound != null)
			{
				rollingSound.Stop();
			}
		});
	}
	
	
}
