/*
 * Plays the start effect with networked control and stops it when the zone's timed destroy event
 * fires.
 */
using UnityEngine;
[CEffectSlot("OnStart")]
public class CTreantWindZoneEffectEngine : CBaseEffectEngine
{
	private CFxOffset m_fx;

	public override void Start ()
	{
		base.Start ();
		m_fx = CFxManager.GetInstance().PlayLink(this,"OnStart", EFxControl.NetworkedWithControl);
		EventEngine.RegisterCallback(EEvents.ON_TIMED_DESTROY,delegate(EEvents id, object data) {
			m_fx.Stop();});
	}
	
}
