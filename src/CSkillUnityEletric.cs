/*
 * On deploy, leaves an electric area at each other party player's position, destroyed after
 * m_areaDuration. It then teleports that player, on all clients, to a random point within 3 units
 * of a spot 3 units above the caster.
 */
using UnityEngine;

public class CSkillUnityEletric : CSuperSkill2
{
	public GameObject m_eletricAreaPrefab = null;
	public float m_areaDuration = 0.0f;
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

		for(int i = 0; i < players.Length; ++i){
			if(players[i].gameObject == gameObject) continue;
			
			// The area uses the position read before the teleport call, so it marks where the
			// player stood.
			GameObject area = (GameObject) CNetwork.Instantiate(m_eletricAreaPrefab, players[i].transform.position, Quaternion.identity);

			CDelayedDestroy destroy = area.GetComponent<CDelayedDestroy>();
			
			destroy.Activate(m_areaDuration);

			CNetwork.Call("RPCSetPosition", this, RPCMode.All, players[i].gameObject,
			          transform.position + Random.insideUnitSphere*3.0f + Vector3.up*3.0f);
		}
	}
	
	[CriticalRPC]
	private void RPCSetPosition(GameObject go, Vector3 pos)
	{
		go.transform.position = pos;
	}
}
