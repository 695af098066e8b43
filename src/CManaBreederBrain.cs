/*
 * Brawler brain that publishes teleport and spawn skills, a ranged attack and four distance
 * thresholds to the blackboard for its tree.
 */
using UnityEngine;

public class CManaBreederBrain : CBrawlerBrain {


	public CRangedAttack2 m_attackTool;
		
	public CBaseBrainTool m_skillTeleport;
	public CBaseBrainTool m_skillSpawn;

	/// <summary>
	/// Distances from players, written under the breeder min and max keys.
	/// </summary>
	public float m_minDistanceFromPlayers = 20f;
	public float m_maxDistanceFromPlayers = 45f;

	public float m_fleeDistance = 10f;
	public float m_chaseDistance = 20f;

	protected override void LocalPreparations() {
		base.LocalPreparations();

		Blackboard.Write(EBlackboardVar.SKILL_TELEPORT, m_skillTeleport);
		Blackboard.Write(EBlackboardVar.SKILL_SPAWN, m_skillSpawn);
		// The ranged tool is stored under BASIC_ATTACK, so nodes that read the basic attack get
		// it.
		Blackboard.Write(EBlackboardVar.BASIC_ATTACK, m_attackTool);

		Blackboard.Write(EBlackboardVar.BREEDER_CHASE_DISTANCE, m_chaseDistance);
		Blackboard.Write(EBlackboardVar.BREEDER_FLEE_DISTANCE, m_fleeDistance);
		Blackboard.Write(EBlackboardVar.BREEDER_MIN_DISTANCE, m_minDistanceFromPlayers);
		Blackboard.Write(EBlackboardVar.BREEDER_MAX_DISTANCE, m_maxDistanceFromPlayers);
	}
}
