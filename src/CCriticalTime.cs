/*
 * Provides a real-time frame delta that ignores Time.timeScale. A persistent singleton measures
 * it, survives scene loads, and is created on demand if none exists.
 */
using UnityEngine;

public class CCriticalTime : MonoBehaviour 
{
	static CCriticalTime m_instance;
	float m_last;
	float m_realDelta;

	void OnLevelWasLoaded()
	{
		// Resets the baseline so that time spent loading is not counted in the next delta.
		m_last = Time.realtimeSinceStartup;
	}

	void Awake()
	{
		m_instance = this;
		m_last = Time.realtimeSinceStartup;
		DontDestroyOnLoad(gameObject);
	}

	static CCriticalTime GetInstance()
	{
		if(m_instance == null)
		{
			GameObject lGo = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			Destroy(lGo.GetComponent<Collider>());
			Destroy(lGo.GetComponent<Renderer>());
			lGo.name = "_CriticalTime";
			m_instance = lGo.AddComponent<CCriticalTime>();
		}
		return m_instance;
	}

	void Update ()
	{
		m_realDelta = Time.realtimeSinceStartup - m_last;
		m_last = Time.realtimeSinceStartup;
	}

	public static float RealDeltaTime
	{
		get 
		{
			float lRet = GetInstance().m_realDelta;

			// A zero delta, as before the first Update, becomes float.Epsilon so callers can
			// divide by it.
			if(lRet == 0.0f)
				lRet = float.Epsilon;

			return lRet;
		}
	}

}
