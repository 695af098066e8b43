/*
 * Boss ultimate that announces itself as a game event at begin, then spawns a wind zone at the
 * world origin, facing +X, that is destroyed after m_duration.
 */
using UnityEngine;

public class CTreantUltra : CCooldownSkill2 
{
	public GameObject m_windzone;
	public float m_duration;
	protected override void OnBegin ()
	{
		base.OnBegin ();
        CGameEventEngine.StaticTriggerEvent(EGameEvent.BOSS_ULTRA_DEPLOY);
	}
	protected override void OnDeploy ()
	{
		base.OnDeploy ();
		GameObject go = CNetwork.Instantiate(m_windzone,Vector3.zero,Quaternion.LookRotation(Vector3.right)) as GameObject;
		go.GetComponent<CDelayedDestroy>().Activate(m_duration);
	}
}
