/*
 * Adds the imp hit sound to the basic enemy hit handling and plays a networked effect when an
 * attack starts.
 */
using UnityEngine;

[CEffectSlot("OnStartAttack")]
public class CImpThugEffectEngine : CEnemyBasicEffectEngine
{

	protected override void HitTaken(EEvents p_id, object data)
	{
		base.HitTaken(p_id, data);
		PlaySound("Sounds/Enemies/AK/Imp/HitTaken");
	}

	protected override void StartAttack(EEvents p_id, object data)
	{
		base.StartAttack(p_id, data);
		CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
	}
}
