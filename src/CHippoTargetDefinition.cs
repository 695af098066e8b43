using UnityEngine;
using System;

/// <summary>
/// Contains the definition for every kind of hippo.
/// </summary>
[Serializable]
public class CHippoTargetDefinition
{
	/// <summary>
	/// After this time, the elephant can choose between attack the closest player or to look for a random (moving) target.
	/// </summary>
	public float m_movingTargetMinDuration = 10.0f;

	/// <summary>
	/// After this time, the elephant must look for a random (moving) target.
	/// </summary>
	public float m_movingTargetMaxDuration = 30.0f;

	/// <summary>
	/// Sets the definition in the blackboard so that the sensor is able to use
	/// the information.
	/// </summary>
	public void SetBlackboardInfo(CBlackBoard blackboard)
	{
		// The two durations are written on every brain Update, so changes made in the inspector
		// reach the sensor while running.
		blackboard.Write(EBlackboardVar.HIPPO_MOVING_TARGET_DURATION_MIN, m_movingTargetMinDuration);
		blackboard.Write(EBlackboardVar.HIPPO_MOVING_TARGET_DURATION_MAX, m_movingTargetMaxDuration);
	}
}
