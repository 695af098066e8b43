/*
 * An FX instance that shows an in-game icon. Playing it loads a prefab from Resources and spawns
 * it at this transform. It then gives the icon code and the three phase times to a child CIcon and
 * copies the fade curves onto a child CAnimateOnFade. Stopping destroys the spawned object;
 * intensity changes are ignored.
 */
using UnityEngine;


public class CWidgetIconFx : CFxInstance
{
	public string m_iconCode;
	public float m_fadeInTime;
	public float m_stayTime;
	public float m_fadeOutTime = 1;

	#region Animation

	/// <summary>
	/// The default curves are flat, with position offset 0 and scale 1 over 0.1 s, so by default
	/// the icon neither moves nor scales.
	/// </summary>
	public AnimationCurve m_fadeInAnimPosX = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeInAnimPosY = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeInAnimScale = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeInAnimScaleX = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeInAnimScaleY = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	
	public AnimationCurve m_fadeOutAnimPosX = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeOutAnimPosY = AnimationCurve.EaseInOut(0, 0, 0.1f, 0);
	public AnimationCurve m_fadeOutAnimScale = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeOutAnimScaleX = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);
	public AnimationCurve m_fadeOutAnimScaleY = AnimationCurve.EaseInOut(0, 1, 0.1f, 1);

	#endregion


	
	private GameObject m_spawned;
	private static string PATH = "inGameIcon"; // Default FX resource for inGame icons

	protected override float SpecificGetTotalTime()
	{
		// For example, fade-in 0.2 + stay 1 + fade-out 1 gives 2.2 seconds.
		return m_fadeInTime + m_stayTime + m_fadeOutTime;
	}
	
	protected override void SpecificPlay(float p_intensity)
	{
		// Instantiate
		GameObject prefab;
		// The prefab is loaded from Resources again on every play.
		prefab = (GameObject)Resources.Load(PATH);
		// The spawned object is not parented, so it stays where this transform was when play
		// started.
		m_spawned = (GameObject) GameObject.Instantiate(prefab, transform.position, transform.rotation);

		// Initialize
		CIcon icon = m_spawned.GetComponentInChildren<CIcon>();
		// Without a CIcon child no icon code is set, but the animation curves are still applied.
		if (icon)
		{
			icon.IconCode = m_iconCode;
			icon.Show(m_fadeInTime, m_stayTime, m_fadeOutTime);
		}

		// Apply animation
		CAnimateOnFade animation = m_spawned.GetComponentInChildren<CAnimateOnFade>();
		if (animation)
		{
			// Fade In
			animation.m_fadeInAnimPosX = m_fadeInAnimPosX;
			animation.m_fadeInAnimPosY = m_fadeInAnimPosY;
			animation.m_fadeInAnimScale = m_fadeInAnimScale;
			animation.m_fadeInAnimScaleX = m_fadeInAnimScaleX;
			animation.m_fadeInAnimScaleY = m_fadeInAnimScaleY;

			// Fade Out
			animation.m_fadeOutAnimPosX = m_fadeOutAnimPosX;
			animation.m_fadeOutAnimPosY = m_fadeOutAnimPosY;
			animation.m_fadeOutAnimScale = m_fadeOutAnimScale;
			animation.m_fadeOutAnimScaleX = m_fadeOutAnimScaleX;
			animation.m_fadeOutAnimScaleY = m_fadeOutAnimScaleY;
		}
	}

	protected override void SpecificStop()
	{
		// Destroys only the object from the most recent play, since each play overwrites
		// m_spawned.
		GameObject.Destroy(m_spawned);
	}

	
	// Retrocompatibility with regulators
	protected override void SpecificSetIntensity(float p_intensity)
	{
		// We don't need intensity change.
	}
	protected override void SpecificBaking()
	{
	}
	protected override int SpecificGetResourceID()
	{
		// Every icon FX reports the same ID, 0.
		return 0;
	}

}
