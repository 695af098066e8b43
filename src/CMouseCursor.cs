/*
 * Keeps a single cursor component that hides the hardware cursor every frame and draws
 * m_defaultMouseCursor in OnGUI at the pointer, scaled against m_baseSize. Any second instance
 * destroys itself in Awake. GetInstance creates a holder object when none exists, except after the
 * application has started quitting.
 */
using UnityEngine;

public class CMouseCursor : MonoBehaviour
{
	private static CMouseCursor m_instance = null;

	public Texture2D m_defaultMouseCursor;

	public EScaleFunction m_scaleFunc = EScaleFunction.Min;

	public Vector2 m_baseSize = new Vector2 (1440, 1080);

	public float m_globalScale = 1f;

	/// <summary>
	/// Set on quit so GetInstance stops creating a new cursor object during shutdown.
	/// </summary>
	private static bool m_finished;

	private bool m_showing;

	private void Awake ()
	{
		if (m_instance != null)
		{
			Destroy (gameObject);
		}
		else
		{
			m_instance = this;
		}
	}

	private void Start ()
	{
		m_showing = true;
		Screen.showCursor = false;
	}

	private void OnApplicationQuit ()
	{
		Screen.showCursor = true;
		Destroy (gameObject);
		m_finished = true;
	}

	private void Update ()
	{
		// Hidden again every frame, not only in Start, so the hardware cursor stays off while this
		// component runs.
		Screen.showCursor = false;
	}

	public static CMouseCursor GetInstance ()
	{
		if (m_instance == null && !m_finished)
		{
			GameObject go = new GameObject ("_MouseCursor");
			// AddComponent runs Awake immediately, which sets m_instance before the return below.
			go.AddComponent<CMouseCursor> ();
			Debug.LogWarning ("No _MouseCursor");
		}
		return m_instance;
	}

	public void ShowCursor (bool val)
	{
		m_showing = val;
	}

	public bool IsShowing ()
	{
		return m_showing;
	}

	private void OnGUI ()
	{
		if (m_showing && m_defaultMouseCursor)
		{
			// On a 1920x1080 screen with the default 1440x1080 base, scale starts as (1.333, 1)
			// before CalculateScale applies m_scaleFunc.
			Vector2 scale = new Vector2 (Screen.width / m_baseSize.x, Screen.height / m_baseSize.y);

			CUnityUtils.CalculateScale (ref scale, m_scaleFunc);

			scale *= m_globalScale;

			// Input.mousePosition counts y from the bottom while GUI rects count from the top,
			// hence the flip; the texture's top-left corner sits on the pointer.
			Rect rect = new Rect (Input.mousePosition.x, Screen.height - Input.mousePosition.y, scale.x * m_defaultMouseCursor.width, scale.y * m_defaultMouseCursor.height);

			GUI.DrawTexture (rect, m_defaultMouseCursor, ScaleMode.ScaleToFit, true);
			GUI.depth = -999;
		}
	}
}
