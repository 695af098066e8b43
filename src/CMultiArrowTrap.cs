/*
 * A two-state timer trap. LOADING waits m_cooldown seconds, then WORKING fires the cannons in
 * array order, one every m_fireDelay seconds. After the last cannon it goes back to LOADING. With
 * a cooldown of 2, a delay of 0.5 and three cannons, the shots come about 2.5, 3 and 3.5 s after
 * the start, then 2 s of loading.
 */
using UnityEngine;

public class CMultiArrowTrap : CCriticalComponent 
{
    #region private variables

    int m_actualCanon;

    /// <summary>
    /// Not set in Start, so it holds the enum default LOADING and the trap begins with a cooldown.
    /// </summary>
    private EStates m_state;

    float m_timer;

    #endregion variables

    #region unity variables

    void Start()
    {
        m_actualCanon = 0;
        m_timer = 0f;
    }

    void Update()
    {
        switch(m_state)
        {
            case EStates.LOADING:
                m_timer+=Time.deltaTime;
                if(m_timer > m_cooldown)
                {
                    m_state = EStates.WORKING;
                    m_timer = 0f;
                    m_actualCanon = 0;
                }
                break;
            case EStates.WORKING:
                m_timer += Time.deltaTime;
                if(m_timer > m_fireDelay)
                {
                    m_canons[m_actualCanon].Fire();
                    // The timer is reset on each shot, so any overshoot past m_fireDelay is
                    // dropped rather than carried over.
                    m_timer = 0f;
                    m_actualCanon++;
                    if(m_actualCanon >= m_canons.Length)
                    {
                        m_state = EStates.LOADING;
                    }
                }
                break;
        } 
        
    }
    #endregion unity methods



    #region public variables

    public CFireProjectile[] m_canons;

    public float         m_cooldown;

    public float         m_fireDelay;
    #endregion

    #region private classes
    enum EStates{
        LOADING,
        WORKING,
    }
    #endregion private classes

}
