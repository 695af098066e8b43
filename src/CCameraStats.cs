using UnityEngine;

public class CCameraStats : CCriticalComponent {
	/// <summary>
	/// Camera rotation in degrees and follow distance used by the cameras that follow this object.
	/// </summary>
	public Vector3 m_rotationModifier = new Vector3(16.0f, 172.5f);
	public float m_distance = 5.25f;

    /// <summary>
    /// The point which the cameras following should focus on
    /// Avoid alot calls to this property
    /// </summary>
    public Vector3 FocusPoint
    {
        get
        {
            return transform.position;
        }
    }
}
