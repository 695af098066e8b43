/*
 * On deploy, makes every other party player invulnerable for m_invDuration. It then teleports each
 * of them, on all clients, to a random point within 3 units of a spot 3 units above the caster.
 */
using UnityEngine;

public class CSkillUnityBodyguard : CSuperSkill2
{
	public float m_invDuration = 4.0f;
	
	protected override void OnDeploy()
	{
		base.OnDeploy();
		
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

		for(int i = 0; i < players.Length; ++i){
			// The caster is skipped by comparing game objects.
			if(players[i].gameObject == gameObject) continue;
			
			CActor actor = players[i].GetComponent<CActor>();
			if(actor) {
				actor.ExternalExecute(new CInvulnerableStatusCmd(Actor, m_invDuration, false));
			}
			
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
