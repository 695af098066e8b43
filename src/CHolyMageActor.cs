/*
 * When this mage scores a critical kill, it spawns a networked heal area at the victim. The heal
 * area takes this mage as its command source, and its delayed destroy starts.
 */
using UnityEngine;

public class CHolyMageActor : CMageActor
{
	public GameObject m_healArea;
	
	public override void Awake()
	{
		base.Awake();
		CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_CRITICAL_KILL, CriticalKill);	
	}
	
	private void CriticalKill(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
	{
		// The event fires for every player's critical kills, so only this mage's own kills count.
		if(source == this)
		{
			GameObject healArea = (GameObject)CNetwork.Instantiate(m_healArea, target.transform.position, Quaternion.identity);
			healArea.GetComponent<CCommandHolder>().SetCommandSource(this);
			healArea.GetComponent<CDelayedDestroy>().Active();
		}
		
	}
}
