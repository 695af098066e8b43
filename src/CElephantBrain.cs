using UnityEngine;

/// <summary>
/// Specific brain for the elephant mini boss.
/// </summary>
public class CElephantBrain : CBrawlerBrain
{
	/// <summary>
	/// Definitions of the target components
	/// </summary>
	public CHippoTargetDefinition m_targetDefinition;

	/// <summary>
	/// Definition of the distance at which the elephant decides to land
	/// </summary>
	public float m_landDist = 20.0f;

	public float m_pooDist = 20.0f;

	/// <summary>
	/// Seconds the Elephant flies at the beginning of the fly.
	/// </summary>
	public float m_flyBeginTime = 4.0f;

	public float m_landAfterPoo = 1.5f;

	public float m_laserAfterLand = 3f;


	public Color m_landColor = Color.green;

	public Color m_pooColor = Color.magenta;

	public bool m_debugGizmos = false;

	#region ORIGINAL_STUFF
	/// <summary>
	/// On preparing
	/// </summary>
	protected override void LocalPreparations()
	{
		base.LocalPreparations(); //Cannot forget, is setting many values
		
		SetVariables();

		RegisterCallbacks();

		SetTools();

		ResetCooldowns();
	}

	/// <summary>
	/// Every tool starts in a one second cooldown so the boss cannot act on its first frame.
	/// </summary>
	private void ResetCooldowns()
	{
		ResetCooldown(GetComponent<CElephantComboAttack>());
		ResetCooldown(GetComponent<CElephantFlyingPooAttack>());
		ResetCooldown(GetComponent<CElephantStopFlyTool>());
		ResetCooldown(GetComponent<CElephantFlyTool>());
		ResetCooldown(GetComponent<CLaserModeTool>());
		ResetCooldown(GetComponent<CRangedAttack2>());
		ResetCooldown(GetComponent<CFactionCharge>());
	}

	/// <summary>
	/// Throws if the component is missing from the GameObject, because GetComponent returns null.
	/// </summary>
	private void ResetCooldown(CClockedBrainTool tool)
	{
		tool.EnterCooldown(1f);
	}

	/// <summary>
	/// Rewrites all blackboard settings each frame so inspector edits take effect immediately.
	/// </summary>
	public void Update()
	{
		//To allow dynamic things
		SetVariables();
	}

	private void SetVariables()
	{
		Blackboard.Write(EBlackboardVar.HIPPO_LAND_DISTANCE, m_landDist);
		Blackboard.Write(EBlackboardVar.HIPPO_POO_BEGIN_DISTANCE, m_pooDist);
		Blackboard.Write(EBlackboardVar.HIPPO_POO_SECONDS_AFTER_FLY_BEGIN, m_flyBeginTime);
		Blackboard.Write(EBlackboardVar.HIPPO_LAND_AFTER_POO, m_landAfterPoo);
		Blackboard.Write(EBlackboardVar.HIPPO_LASER_AFTER_LAND, m_laserAfterLand);

		// Throws if the target definition is not assigned in the inspector.
		m_targetDefinition.SetBlackboardInfo(Blackboard);
	}

	void OnDrawGizmos()
	{
		if (m_debugGizmos)
		{
			CUnityUtils.DrawCircle(transform.position, transform.forward, 5f, m_landDist, m_landColor);
			CUnityUtils.DrawCircle(transform.position, transform.forward, 5f, m_pooDist, m_pooColor);
		}
	}

	/// <summary>
	/// Register all actor event callbacks
	/// </summary>
	private void RegisterCallbacks()
	{
		// Clearing the flag here stops the brain from asking for the dash again once the tell has
		// begun.
		Actor.RegisterCallback(EEvents.HIPPO_BERSERK_TELL, delegate(EEvents id, object data) {
			Blackboard.Write(EBlackboardVar.HIPPO_PREPARE_BERSERK_DASH, false);
		});

		// The ultra flag is set only when the sender is the ultra fly tool; the fly end event
		// clears both flags.
		Actor.RegisterCallback(EEvents.HIPPO_FLY_BEGIN, delegate(EEvents id, object data) {
			Blackboard.Write(EBlackboardVar.HIPPO_FLY_STATE, true);
			if(data is CElephantUltraFlyTool)
				Blackboard.Write(EBlackboardVar.HIPPO_ULTRA_FLY_STATE, true);
		});

		Actor.RegisterCallback(EEvents.HIPPO_FLY_END, delegate(EEvents id, object data) {
			Blackboard.Write(EBlackboardVar.HIPPO_FLY_STATE, false);
			Blackboard.Write(EBlackboardVar.HIPPO_ULTRA_FLY_STATE, false);
		});
	}

	/// <summary>
	/// Sets all ITools that are dependent of the enemy shape (servants have other!)
	/// </summary>
	private void SetTools()
	{
		// The decision system reads these tools from the blackboard, so a missing component is
		// stored as null.
		Blackboard.Write(EBlackboardVar.HIPPO_COMBO_TOOL,	GetComponent<CElephantComboAttack>());
		Blackboard.Write(EBlackboardVar.HIPPO_POO_TOOL,		GetComponent<CElephantFlyingPooAttack>());
		Blackboard.Write(EBlackboardVar.HIPPO_LAND_TOOL,	GetComponent<CElephantStopFlyTool>());
		Blackboard.Write(EBlackboardVar.HIPPO_FLY_TOOL,		GetComponent<CElephantFlyTool>());
		Blackboard.Write(EBlackboardVar.HIPPO_LASER_TOOL,	GetComponent<CLaserModeTool>());
		Blackboard.Write(EBlackboardVar.HIPPO_BUBBLE_TOOL,	GetComponent<CRangedAttack2>());
		Blackboard.Write(EBlackboardVar.HIPPO_CHARGE_TOOL,	GetComponent<CFactionCharge>());
	}
	#endregion ORIGINAL_STUFF
}
