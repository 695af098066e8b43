/*
 * Brawler brain that publishes its normal and special attacks and its threat-walk settings to the
 * blackboard. It also adds an ATTACK rule and a hit callback, and opts out of the aggression
 * system.
 */
using UnityEngine;

public class CGoblinAlchemistBrain : CBrawlerBrain
{

	#region public stuff

	public CClockedBrainTool m_normalAttack;
	public CClockedBrainTool m_specialAttack;

	public float m_threatWalkCooldown = 1.0f;
	public float m_minThreatWalkDistance = 5.0f;
	public float m_maxThreatWalkDistance = 10.0f;
	public float m_minThreatAngle = 80.0f;
	public float m_maxThreatAngle = 120.0f;

	#endregion

	#region protected
	protected override void LocalPreparations() {
		base.LocalPreparations();

		Blackboard.Write(EBlackboardVar.NORMAL_ATTACK, m_normalAttack);
		Blackboard.Write(EBlackboardVar.SPECIAL_ATTACK, m_specialAttack);


		// The threat-walk settings are stored under the spider patrol keys, so tree nodes that
		// read those keys use these values.
		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MIN_DISTANCE, m_minThreatWalkDistance);
		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MAX_DISTANCE, m_maxThreatWalkDistance);
		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MIN_ANGLE, m_minThreatAngle);
		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_MAX_ANGLE, m_maxThreatAngle);
		Blackboard.Write(EBlackboardVar.SPIDER_PATROL_WALK_COOLDOWN, m_threatWalkCooldown);

		// The minimum patrol distance is fixed at infinity rather than taken from a field.
		Blackboard.Write(EBlackboardVar.SPIDER_MIN_PATROL_DISTANCE, Mathf.Infinity);

		Actor.AddRule(ERules.ATTACK, CanAttack);
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHitted);

	}
	#endregion



	#region events
	public ERulesReturn CanAttack(ERules rule) {



		bool shouldFlee;
		Blackboard.Read<bool>(EBlackboardVar.SHOULD_FLEE, out shouldFlee);

		// Returns YES whatever SHOULD_FLEE holds.
		return ERulesReturn.YES;

	}

	public void OnHitted(EEvents id, object data)
	{
		if (!enabled)
		{
			return;
		}

		bool shouldFlee;
		Blackboard.Read<bool>(EBlackboardVar.SHOULD_FLEE, out shouldFlee);

		
	}

	#endregion

	#region shitton of overrides

	/// <summary>
	/// Aggression is ignored: spending always reports success, and the setter and regain do
	/// nothing.
	/// </summary>
	public override void SetUseAggression(bool val) {}
	public override void RegainAggression(int howMuch) {}
	public override bool SpendAggression(int howMuch) {
		return true;
	}
	#endregion
}
