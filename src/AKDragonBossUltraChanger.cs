using UnityEngine;

/// <summary>
/// User for change camera heights
/// </summary>
public class AKDragonBossUltraChanger : CDesignChanger
{
	/// <summary>
	/// Equal min and max heights fix the camera at 40.
	/// </summary>
	public float m_minCameraHeight = 40f;
	public float m_maxCameraHeight = 40f;

	override protected void Apply(GameObject caller)
	{
		SetCameraMinMaxDistance(m_minCameraHeight, m_maxCameraHeight);
	}
}
