/*
 * When a hero collects this drop, it is damaged by m_damage with m_hitInfo, and the damage command
 * names the DM actor as its source.
 */
using UnityEngine;

public class CFalseDropItem : CGPDropItem
{
	
	public int m_damage;
	public CHitInflictInfo m_hitInfo;
	
	public override void Collected(CActor actor)
	{
		if ( actor is CHeroActor )
		{
            CDamageCmd cmd = new CDamageCmd(CDMMain.GetDMModule<CDMMain>().GetDMActor(), m_damage, m_hitInfo, EDamageType.NORMAL);

			actor.ExternalExecute( cmd );
		}
	}
	
	public override void Destroyed ()
	{
		
	}	
}
