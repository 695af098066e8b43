/*
 * Moves a spike object from a base point up to a deploy point and back again, as a three-state
 * cycle run each frame. In LOADING it waits for a random cooldown (when self-controlled) or for
 * Deploy. WORKING_UP enables the spikes and moves them toward the deploy point, and WORKING_DOWN
 * disables them and moves them back before a new cooldown is drawn. Arrival is detected when the
 * distance to the goal grows instead of shrinking.
 */
using System;
using UnityEngine;

public class CSpikePanel : CCriticalComponent
{
    public CInteractOnCollison m_spikes;
    public Transform m_baseTransform;
    public Transform m_deployTransform;

    public float m_upSpeed = 20.0f;
    public float m_minCooldown;
    public float m_maxCooldown;
    public float m_downSpeed = 50;
    public bool m_selfControlled = true;
    private float m_timer;
    private float m_actualCooldown;

    /// <summary>
    /// LOADING is the first value, so the panel begins in it as the default of m_state.
    /// </summary>
    enum EStates { LOADING, WORKING_UP, WORKING_DOWN };
    private EStates m_state;
    private float m_lastDistance;


    void Start()
    {
        m_actualCooldown = UnityEngine.Random.Range(m_minCooldown, m_maxCooldown);
        m_timer = 0f;
        m_spikes.transform.position = m_baseTransform.position;
        m_lastDistance =  Vector3.Distance(m_spikes.transform.position, m_deployTransform.position);
    }

    void Update()
    {
        switch (m_state)
        {
            case EStates.LOADING:
                // With m_selfControlled false the timer never advances, so the panel rises only
                // when Deploy is called, as CTimedSpikes does.
                if (m_selfControlled)
                {
                    m_timer += Time.deltaTime;
                }

                if (m_timer > m_actualCooldown)
                {
                    m_state = EStates.WORKING_UP;
                    // Clearing the hit record lets the spikes hit the same targets again on each
                    // rise.
                    m_spikes.GetComponent<CInteractOnCollison>().ClearHitted();
                    m_spikes.enabled = true;
                    
                }
                break;

            case EStates.WORKING_UP:
                m_spikes.transform.position += (m_deployTransform.position - m_baseTransform.position).normalized * Time.deltaTime * m_upSpeed;
                float distance = Vector3.Distance(m_spikes.transform.position, m_deployTransform.position);
                // The spikes overshoot by up to one frame step and are not snapped back. Example:
                // upSpeed 20 with 0.05 s frames moves 1 unit per frame. At 0.4 away the next step
                // ends 0.6 past the point, and since 0.6 > 0.4 the spikes turn down.
                if (distance > m_lastDistance)
                {
                    m_state = EStates.WORKING_DOWN;
                    m_spikes.enabled = false;
                    // The baseline is measured again to the new goal. Otherwise the first down
                    // frame would be compared against the old, small distance to the deploy point.
                    m_lastDistance = Vector3.Distance(m_spikes.transform.position, m_baseTransform.position);
                }
                else
                {
                    m_lastDistance = distance;
                }
                break;

            case EStates.WORKING_DOWN:
                m_spikes.transform.position += (m_baseTransform.position - m_deployTransform.position).normalized * Time.deltaTime * m_downSpeed;
                distance = Vector3.Distance(m_spikes.transform.position, m_baseTransform.position);
                if (distance > m_lastDistance)
                {
                    m_state = EStates.LOADING;
                    m_timer = 0f;
                    m_actualCooldown = UnityEngine.Random.Range(m_minCooldown, m_maxCooldown);
                    m_lastDistance = Vector3.Distance(m_spikes.transform.position, m_deployTransform.position);
                }
                else
                {
                    m_lastDistance = distance;
                }
                break;
        }
    }

    public void Deploy()
    {
        // Deploy is ignored while the spikes are moving, so calls made mid-cycle do not restart
        // them.
        if (m_state == EStates.LOADING)
        {
            m_state = EStates.WORKING_UP;
            m_spikes.GetComponent<CInteractOnCollison>().ClearHitted();
            m_spikes.enabled = true;
        }
    }
}
