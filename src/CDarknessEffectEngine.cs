/*
 * Plays the networked OnSpawn effect once, when the object starts.
 */
using UnityEngine;

[CEffectSlot("OnSpawn")]
public class CDarknessEffectEngine : CBaseEffectEngine
{
	public override void Start()
	{
		base.Start();
		
		CFxManager.GetInstance().PlayLink(this, "OnSpawn", EFxControl.Networked);
	}
}
