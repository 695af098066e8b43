/*
 * Ticket pickup that plays a spawn effect on wake. When a hero collects it, an achievement check
 * runs and the party gains m_amountOfLifes extra tickets. An enemy pickup only raises an
 * interactive game event. The pick effect plays for any collector.
 */
using UnityEngine;

public class CGPDropTicket : CGPDropItem {

	public GameObject m_particleBody;
	public int m_amountOfLifes = 1;

	protected override void Awake() {

		base.Awake ();

		CFxManager.StaticPlay("Others/Drops/DropTicket", transform.position);
	}
	
	public override void Collected(CActor p)
	{
		if ( p is CHeroActor )
		{
			if( m_particleBody )
				m_particleBody.active = false;
			// tamanho do time aumenta

			CPartySystem partySystem = CGameDirector.GetInstance().GetPartySystem();
			//este ticket adiciona tickets alem do time ja jogando
			CAchievement.GetInstance().GetEquipmentAchievmentManager().TestHeart((CHeroActor)p);
			partySystem.AddExtraTicket(m_amountOfLifes);
	
		} 	else if( p is CEnemyActor ) {
			
			CGameEventEngine.GetInstance().TriggerEvent( EInteractiveGameEvent.ENEMY_DROP_PICK_UP, p, null, this );
		}
		
		CFxManager.StaticPlay("Others/Drops/PickTicket", transform.position);

	}
	
	public override void Destroyed (){

	}


    private void OnDestroy()
    {
    }
}
