/*
 * Moves a saw back and forth between two points. It waits in LOADING before each pass and sweeps
 * in WORKING with its hit component enabled. The waits alternate between m_beginCooldown before
 * leaving m_p1 and m_endCooldown before leaving m_p2. Each pass start raises ON_START_MOVING for
 * the effect engine.
 */
using UnityEngine;

public class CTimedSawTrap : CCriticalComponent
{
    public CInteractOnCollison m_saw;
    public float m_speed = 8;
    public float m_beginCooldown = 7f;
    public float m_endCooldown = 7f;
    public Transform m_p1;
    public Transform m_p2;


    private float m_cooldown;
    private float m_lastDistance;
    private float m_timer;

    private Transform m_actualTransform;
    private Transform m_nextTransform;
    enum EStates { LOADING, WORKING};
    private EStates m_state;
    // Use this for initialization
    void Start()
    {
        m_saw.enabled = false;
        m_timer = 0;
        m_saw.transform.position = m_p1.position;
        m_actualTransform = m_p1;
        m_nextTransform = m_p2;
        m_cooldown = m_beginCooldown;
        m_lastDistance = Vector3.Distance(m_saw.transform.position, m_nextTransform.position);
    }

    // Update is called once per frame
    void Update()
    {
        switch (m_state)
        {
            case EStates.LOADING:
                m_timer += Time.deltaTime;
                if (m_timer > m_cooldown)
                {
                    m_saw.enabled = true;
                    m_saw.ClearHitted();
                    m_state = EStates.WORKING;
                    // Without an EventEngine the saw still moves; it just raises no event.
                    if (EventEngine)
                    {
                        EventEngine.TriggerEvent(EEvents.ON_START_MOVING);
                    }
                }
                break;

            case EStates.WORKING:
                m_saw.transform.position += (m_nextTransform.position - m_actualTransform.position).normalized * Time.deltaTime * m_speed;
                float distance = Vector3.Distance(m_saw.transform.position, m_nextTransform.position);
                // Arrival shows as a growing distance. Example: speed 8 with 0.1 s frames,
                // starting 0.5 away. The next step ends 0.3 past the point, which is still
                // shrinking; the step after ends 1.1 past, so the pass stops there and the return
                // pass starts from that spot.
                if (distance > m_lastDistance)
                {
                    m_state = EStates.LOADING;
                    m_timer = 0;
                    m_saw.enabled = false;
                    // The wait is toggled by float equality. If the begin and end values are
                    // equal, both branches give the same result.
                    if (m_cooldown == m_beginCooldown)
                    {
                        m_cooldown = m_endCooldown;
                    }
                    else
                    {
                        m_cooldown = m_beginCooldown;
                    }

                    // Swapping the ends reverses direction for the next pass, and the distance
                    // baseline is then measured to the new goal.
                    var temp = m_actualTransform;
                    m_actualTransform = m_nextTransform;
                    m_nextTransform = temp;
                    m_lastDistance = Vector3.Distance(m_saw.transform.position, m_nextTransform.position);
                }
                else
                {
                    m_lastDistance = distance;
                }
                break;
        }
    }
}
