/*
 * Publishes the troll's area stun tool and last-skill time to the blackboard; UpdateLastSkill
 * restamps that time with Time.time whenever it is called.
 */
using UnityEngine;

public class CTrollHunterBrain : CBrawlerBrain
{
	public CAreaStunTool m_areaStun;
	public bool m_cooldownBeginZero = true;

	protected override void LocalPreparations ()
	{
		base.LocalPreparations();
		
		// An unassigned stun leaves TROLL_AREA_STUN unwritten.
		if(m_areaStun != null)
		{
			Blackboard.Write(EBlackboardVar.TROLL_AREA_STUN, m_areaStun);
		}
		
		if(m_cooldownBeginZero)
		{
			Blackboard.Write(EBlackboardVar.TROLL_LAST_SKILL_TIME, Time.time);
		}
	}
	
	public void UpdateLastSkill()
	{
		Blackboard.Write(EBlackboardVar.TROLL_LAST_SKILL_TIME, Time.time);
	}
}
