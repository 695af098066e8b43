/*
 * Plays an animation when a game event fires: each configured entry maps a game event to an
 * animation name on the object's animation engine.
 */
using UnityEngine;

public class CGameEventAnimationController : CCriticalComponent
{
    [System.Serializable]
    public class Info
    {
        public EGameEvent m_event;
        public string m_animation;
    }

    public Info[] m_events;

    private CBaseAnimationEngine2 m_animationEngine;

	void Start ()
    {
        for (int i = 0; i < m_events.Length; ++i)
        {
            // Callbacks are registered before the engine is looked up, and a missing engine only
            // logs a warning.
            CGameEventEngine.GetInstance().RegisterCallback(m_events[i].m_event, OnEvent);
        }

        m_animationEngine = GetComponent<CBaseAnimationEngine2>();
        if (m_animationEngine == null)
        {
            Debug.LogWarning("CAnimationDorController should have a animation engine");
        }
	}
	

    void OnEvent(EGameEvent id, object data)
    {
        for(int i = 0; i < m_events.Length; ++i)
        {
            if (m_events[i].m_event == id)
            {
                m_animationEngine.Play(m_events[i].m_animation);
                // Only the first entry for an event plays; later entries with the same event are
                // ignored.
                break;
            }
        }
    }
}
