/*
 * Switches a wind zone on and off on a timer. The zone starts hidden and stays off for
 * m_betweenWindsTime. It is then shown and started for m_windDuration before being finished and
 * hidden again.
 */
using UnityEngine;

public class CTimedWindZoneTrap : CCriticalComponent
{
    public CEnterExitAreaInteract m_windZone;
    public float m_betweenWindsTime;
    public float m_windDuration;
    private float m_timer;
    enum EStates { LOADING, WORKING }
    private EStates m_state;
	// Use this for initialization
	void Start () {
        m_windZone.gameObject.active = false;
	}
	
	// Update is called once per frame
	void Update () {
        switch (m_state)
        {
            case EStates.LOADING:
                m_timer += Time.deltaTime;
                if (m_timer > m_betweenWindsTime)
                {
                    m_state = EStates.WORKING;
                    // The object is activated before ForceStart, while on the way out it is hidden
                    // before ForceFinish is called.
                    m_windZone.gameObject.active = true;
                    m_windZone.ForceStart();
                    m_timer = 0;
                }
            break;

            case EStates.WORKING:
                m_timer += Time.deltaTime;
                if (m_timer > m_windDuration)
                {
                    m_state = EStates.LOADING;
                    m_windZone.gameObject.active = false;
                    m_windZone.ForceFinish();
                    // The timer is reset at each switch, so each phase measures its own duration
                    // from zero.
                    m_timer = 0;
                }
            break;
        }
	}
}
