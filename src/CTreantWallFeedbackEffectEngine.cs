/*
 * Plays the summon feedback effect once, at start.
 */
using UnityEngine;
[CEffectSlot("SummonFeedback")]
public class CTreantWallFeedbackEffectEngine : CBaseEffectEngine {

	void Start () 
	{
		PlayLink("SummonFeedback");
	}
}
