using UnityEngine;

public class CSkeletonArcherBrain : CBrawlerBrain
{
	public float m_detectionRange = 30;
	public float m_closerRange = 15;
	public float m_separationRange = 10;
	
	public bool m_drawGizmos = false;
	
	public float DetectionRange
	{
		get { return Mathf.Max(m_separationRange, m_detectionRange); }
	}
	
	protected override void LocalPreparations()
	{
		base.LocalPreparations();
		
		Blackboard.Write(EBlackboardVar.FRIEND_SEPARATION_RANGE, m_separationRange);
		Blackboard.Write(EBlackboardVar.FRIEND_DETECTION_RANGE, DetectionRange);
		Blackboard.Write(EBlackboardVar.FRIEND_CLOSER_RANGE, m_closerRange);
		Actor.AddRule(ERules.ATTACK, CanAttack);
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHitted);
	}
	
	public ERulesReturn CanAttack( ERules rule )
	{
		bool shouldFlee;
		
		Blackboard.Read<bool>(EBlackboardVar.SHOULD_FLEE, out shouldFlee);
		
		return ( ERulesReturn.YES );
	}
	
	public void OnHitted(EEvents id, object data)
	{
		if( !enabled ) {
			return;
		}
		
		bool shouldFlee;
		
		Blackboard.Read<bool>(EBlackboardVar.SHOULD_FLEE, out shouldFlee);
	}

	#if UNITY_EDITOR
	public void OnDrawGizmos()
	{
		if( m_drawGizmos )
		{
			Gizmos.color = Color.red;
			Gizmos.DrawWireSphere(transform.position, m_separationRange);
			
			Gizmos.color = Color.green;
			Gizmos.DrawWireSphere(transform.position, m_closerRange);

			Gizmos.color = Color.yellow;
			Gizmos.DrawWireSphere(transform.position, DetectionRange);

			Transform bestFriend = null;
			Blackboard.Read<Transform>(EBlackboardVar.BEST_FRIEND, out bestFriend);

			if(bestFriend != null)
			{
				Gizmos.color = Color.green;
				Gizmos.DrawLine(transform.position, bestFriend.position);
				Gizmos.DrawIcon(bestFriend.position, "light.png");
			}
		}
	}
	#endif
}
