/*
 * When a hero collects this drop, every party player with a CActor gets one extra super through a
 * command from the environment actor, and the hero's achievement is tested. An enemy pickup only
 * raises an interactive game event, and the pick effect plays for any collector.
 */
using UnityEngine;

public class CSuperDropItem : CGPDropItem
{
	
	public GameObject m_particleBody;

	public override void Collected(CActor p)
	{
		if( p is CHeroActor )
		{
			if( m_particleBody )
				m_particleBody.active = false;
			Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
			foreach (Collider p1 in players)
			{
				CActor pActor = p1.GetComponent<CActor>();
				if (pActor != null)
				{
					pActor.ExternalExecute(new CChangeSuperCountCmd(CGameDirector.GetInstance().GetEnviromentActor(), 1));
				}
			}
			CAchievement.GetInstance().GetEquipmentAchievmentManager().TestSweetLemonade((CHeroActor)p);
		} else if( p is CEnemyActor ) {
			CGameEventEngine.GetInstance().TriggerEvent( EInteractiveGameEvent.ENEMY_DROP_PICK_UP, p, null, this );
		}

		CFxManager.StaticPlay("Others/Drops/PickSuper", transform.position);
	}
	
	public override void Destroyed () {

	}
}
