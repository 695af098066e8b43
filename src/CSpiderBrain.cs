/*
 * Configures a spider enemy's behaviour tree through the blackboard: preparation stores its jump,
 * melee and web attack tools plus the distances, angles and cooldown for its patrol walks, and a
 * DPS_ALERT event sets SHOULD_FLEE to true. Nothing in this class sets SHOULD_FLEE back to false.
 */
using UnityEngine;

public class CSpiderBrain : CBrawlerBrain 
{
	public CClockedBrainTool m_jump;
	
	public CMeleeAttack m_meleeAttack;	
	
	public CPreciseRangedAttack m_webAttack;
	
	public float m_dangerDistance = 5.0f;
	
	public float m_minThreatDistance = 25.0f; //Patrol

	public float m_maxThreatDistance = 40.0f;
	
	public float m_threatWalkCooldown = 5.0f;



	/// <summary>
	/// Per-walk ranges for patrol moves, 5 to 10 long and 80 to 120 in angle by default, stored
	/// under the SPIDER_PATROL_WALK keys.
	/// </summary>
	public float m_minThreatWalkDistance = 5.0f;
	public float m_maxThreatWalkDistance = 10.0f;
	public float m_minThreatAngle = 80.0f;
	public float m_maxThreatAngle = 120.0f;

	protected override void LocalPreparations()
	{
		base.LocalPreparations();
		
		Blackboard.Write(EBlackboardVar.DRAGON_BOSS_JUMP, m_jump);

		Blackboard.Write(EBlackboardVar.NORMAL_ATTACK, m_meleeAttack);

		Blackboard.Write(EBlackboardVar.SPECIAL_ATTACK, m_webAttack);
		
		Blackboard.Write(EBlackboardVar.CLOSER_RANGE, m_dangerDistance);

		Blackboard.Write(EBlackboardVar.SPIDER_MIN_PATROL_DISTANCE, m_minThreatDistance);
		
		Blackboard.Write(EBlackboardVar.SPIDER_MAX_PATROL_DISTANCE, m_maxThreatDistance );

		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MIN_DISTANCE, m_minThreatWalkDistance);

		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MAX_DISTANCE, m_maxThreatWalkDistance);

		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MIN_ANGLE, m_minThreatAngle);

		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MAX_ANGLE, m_maxThreatAngle);

		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_COOLDOWN, m_threatWalkCooldown);
		
		Actor.RegisterCallback(EEvents.DPS_ALERT, HighDPS);	
	}
	
	private void HighDPS(EEvents id, object data)
	{ 
		Blackboard.Write(EBlackboardVar.SHOULD_FLEE, true);
	}
}
