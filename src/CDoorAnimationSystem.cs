/*
 * Runs a server-side door state machine. Objects inside the trigger volume open the door and an
 * empty volume closes it. Reverse animations are used instead when a reverse open animation is set
 * and the first object inside stands in front of the door. No new animation starts until the last
 * one has stopped playing.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CInsideColliderCheck))]
[RequireComponent(typeof(BoxCollider))]
public class CDoorAnimationSystem : CCriticalComponent
{
    public CBasicPropAnimationEngine m_doorAnimationEngine;
    public String m_openAnimation;
    public String m_closeAnimation;
    public String m_reverseOpenAnimation;
    public String m_reverseCloseAnimation;
    private bool m_isAnimating = false;
    private bool m_isReverse = false;

    private enum EDoorState
    {
        OPEN,
        CLOSED,
        REVERSE_OPEN
    }
    /// <summary>
    /// OPEN and REVERSE_OPEN record which way the door opened, so the matching close animation can
    /// be chosen.
    /// </summary>
    private EDoorState m_currentState = EDoorState.CLOSED;
    private CInsideColliderCheck m_colCheck;
    private string m_lastPlayedAnimation;

	// Use this for initialization
	void Start ()
    {
        // The box collider becomes a trigger, so it senses objects without blocking them.
        transform.collider.isTrigger = true;
        m_colCheck = GetComponent<CInsideColliderCheck>();
        // Reverse handling is on only when a reverse open animation name is set.
        m_isReverse = m_reverseOpenAnimation != String.Empty;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (!CNetwork.IsServer())
        {
            // Only server do animations
            return;
        }

        if(m_isAnimating)
        {
            // Polls the last started animation; while it plays, the state machine below does
            // nothing.
            m_isAnimating = m_doorAnimationEngine.GetAnimation(m_lastPlayedAnimation).IsPlaying();
        }
        
        var lTriggerers = m_colCheck.GetWhowsInside();
        
        if (m_doorAnimationEngine && !m_isAnimating)
        {
            if (lTriggerers.Count > 0)
            {
                if (m_currentState == EDoorState.CLOSED)
                {
                    var lOpenAnimationName = m_openAnimation;
                    // The state changes even when the chosen animation name is empty, so the door
                    // counts as open without playing anything.
                    m_currentState = EDoorState.OPEN;

                    if (m_isReverse)
                    {
                        // Only the first object inside decides the direction.
                        GameObject lCharacter = lTriggerers[0];
                        var abc = lCharacter.transform.position - m_doorAnimationEngine.transform.position;
                        // An angle under 90 degrees between the door's forward and the direction
                        // to the object means the object is on the forward side; an object
                        // straight ahead gives 0.
                        bool isInFrontOfDoor = Vector3.Angle(m_doorAnimationEngine.transform.forward, abc) < 90;
                        if (isInFrontOfDoor)
                        {
                            lOpenAnimationName = m_reverseOpenAnimation;
                            m_currentState = EDoorState.REVERSE_OPEN;
                        }
                    }
                    
                    if (lOpenAnimationName != String.Empty)
                    {
                        m_doorAnimationEngine.GetAnimation(lOpenAnimationName).Play();
                        m_lastPlayedAnimation = lOpenAnimationName;
                        m_isAnimating = true;
                    }
                }
            }
            else
            {
                if (m_currentState == EDoorState.OPEN || m_currentState == EDoorState.REVERSE_OPEN)
                {
                    var lCloseAnimationName = m_closeAnimation;
                    
                    if (m_currentState == EDoorState.REVERSE_OPEN)
                    {
                        lCloseAnimationName = m_reverseCloseAnimation;
                    }
                    
                    // The state returns to CLOSED before the name check, as with opening.
                    m_currentState = EDoorState.CLOSED;
                    
                    if (lCloseAnimationName != String.Empty)
                    {
                    m_doorAnimationEngine.GetAnimation(lCloseAnimationName).Play();
                    m_lastPlayedAnimation = lCloseAnimationName;
                    m_isAnimating = true;
                    }
                }
            }
        }
	}
}
