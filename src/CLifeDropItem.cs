/*
 * Health pickup whose spawn and pick effects depend on whether m_dropType is SMALL_HEALTH. A hero
 * pickup heals every player in the party, and any mount a player is riding, by m_power of that
 * target's own maximum life. An enemy pickup only raises an interactive game event.
 */
using UnityEngine;

public class CLifeDropItem : CGPDropItem {

	public float m_power;

	protected override void Awake() {
		
		base.Awake ();
	
		if(m_dropType == EDropType.SMALL_HEALTH) {
			CFxManager.StaticPlay("Others/Drops/DropSmallHealth", transform.position);
		}
		else {
			CFxManager.StaticPlay("Others/Drops/DropLargeHealth", transform.position);
		}
	}

	public override void Collected(CActor p)
	{
		if( p is CHeroActor )
		{
			Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
			// Players without a CHeroActor component are skipped.
			foreach (Collider p1 in players)
			{
				CHeroActor pActor = p1.GetComponent<CHeroActor>();
				if (pActor != null)
				{
					// The heal is truncated for each target: with m_power 0.25, a hero with 410
					// max life gets 102 and a mount with 200 gets 50.
					CBaseCmd cmd = new CHealCmd(CGameDirector.GetInstance().GetEnviromentActor(), (int)(pActor.GetComponent<CGPLife>().GetMaxLife() * m_power));
					pActor.ExternalExecute(cmd);

					if (pActor.CanRideComponent.IsRiding())
					{
						CRideActor ra = pActor.CanRideComponent.GetRideActor();
						if (ra)
						{
                            CGPLife lc = ra.GetComponent<CGPLife>();
                            if (lc)
                            {
                                cmd = new CHealCmd(CGameDirector.GetInstance().GetEnviromentActor(), (int)(lc.GetMaxLife() * m_power));
                                ra.ExternalExecute(cmd);
                            }
						}
					} 
				}
			}
		} else if( p is CEnemyActor ) {
			CGameEventEngine.GetInstance().TriggerEvent( EInteractiveGameEvent.ENEMY_DROP_PICK_UP, p, null, this );
		}

		if(m_dropType == EDropType.SMALL_HEALTH) {
			CFxManager.StaticPlay("Others/Drops/PickSmallLife", transform.position);
		}
		else {
			CFxManager.StaticPlay("Others/Drops/PickLargeLife", transform.position);
		}
	}
	
	public override void Destroyed () {

	}
}
