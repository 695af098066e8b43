/*
 * Fires a row of CSpikePanel objects in sequence. After m_cooldown seconds it calls Deploy on each
 * panel in array order, one every m_delay seconds, and then waits again.
 */
using UnityEngine;

public class CTimedSpikes : CCriticalComponent
{
    public CSpikePanel[] m_spikePanels;
    private int m_actualPanel;
    public float m_cooldown;
    public float m_delay;
    private float m_timer;
    enum EStates { LOADING, WORKING }
    private EStates m_state;
    void Start()
    {
        m_timer = 0;
        m_actualPanel = 0;
    }


    void Update()
    {
        switch (m_state)
        {
            case EStates.LOADING:
                m_timer += Time.deltaTime;
                if (m_timer > m_cooldown)
                {
                    m_state = EStates.WORKING;
                    m_timer = 0f;
                    m_actualPanel = 0;
                }
                break;

            case EStates.WORKING:
                m_timer += Time.deltaTime;
                // Example: three panels, cooldown 5, delay 0.5. The panels deploy at about 5.5,
                // 6.0 and 6.5 s, and the next cooldown counts from the last deploy.
                if (m_timer > m_delay)
                {
                    // m_spikePanels must hold at least one panel before WORKING begins, since
                    // index 0 is deployed first. A panel that is still moving ignores the call.
                    m_spikePanels[m_actualPanel].Deploy();
                    ++m_actualPanel;
                    if (m_actualPanel >= m_spikePanels.Length)
                    {
                        m_state = EStates.LOADING;
                    }
                    m_timer = 0;
                }
                break;
        }
    }
}
