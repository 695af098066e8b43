/*
 * Makes an enemy flee between attacks: deploying or finishing an attack sets SHOULD_FLEE on the
 * blackboard, and a BRAIN_TOOL_COOLDOWN_REFRESH event naming m_basicAttack clears it.
 */
using UnityEngine;

public class CStalkerBrain : CBrawlerBrain
{
	public LayerMask m_avoidedLayers;
	protected override void LocalPreparations()
	{
		base.LocalPreparations ();	
		
		Actor.RegisterCallback(EEvents.ON_DEPLOY_ATTACK, Flee);
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, Flee);
		Actor.RegisterCallback(EEvents.BRAIN_TOOL_COOLDOWN_REFRESH, Unflee);
		
		Blackboard.Write(EBlackboardVar.FLEE_AVOID_LAYERS, m_avoidedLayers);
		
		SetFleeState(false);
	}
	
	public void SetFleeState(bool active)
	{
		Blackboard.Write(EBlackboardVar.SHOULD_FLEE, active);
	}
	
	public void Unflee(EEvents p_id, object data)
	{
		// Refreshes of other tools leave the flag set; data must be a CClockedBrainTool or the
		// cast throws.
		if((CClockedBrainTool)data == m_basicAttack)
		{
			SetFleeState(false);
		}	
	}
	
	public void Flee(EEvents p_id, object data)
	{
		SetFleeState(true);
	}
}
