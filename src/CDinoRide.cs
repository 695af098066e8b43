/*
 * Runs a one-shot ride sequence on the server only. The ride starts when every party player is
 * inside the start collider. While it is active, the pushing wall freezes when none of the players
 * inside yields an alive actor, and it moves again when one does. If any player leaves the
 * collider, the ride ends for good.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDinoRide : CCriticalComponent
{
    public CInsideColliderCheck m_beginColliderCheck   = null;
    public CDinoRideWall        m_pushingWall          = null;
    public CDinoRideGateAnimationEngine m_sawGate      = null;
    public EDinoRideMoments     m_startMoment;
    public EDinoRideMoments     m_finishMoment;
    public CDoor                m_frontDoor            = null;
    
    private bool                m_active               = false;
    
    private bool                m_freeze               = false;
    private bool                m_finish               = false;

    private void Update()
    {
        // Clients never drive the ride state.
        if(CNetwork.IsServer())
        {
            // m_finish is never cleared here, so the ride cannot run a second time.
            if(m_finish)
                return;
            if(!m_active)
            {
                int heroCount =  CGameDirector.GetInstance().GetPartySystem().GetPlayers().Length;
                // With an empty party, the inside count would trivially meet the player count, so
                // a player count above zero is required.
                if(m_beginColliderCheck && (m_beginColliderCheck.GetWhowsInside().Count >= heroCount) && heroCount > 0)
                {
                    Activate();    
                }
            }
            else
            {
                if(m_beginColliderCheck)
                {
                    List<GameObject>  players          = m_beginColliderCheck.GetWhowsInside();
                    // Fewer players inside than in the party ends the ride, with no further freeze
                    // or unfreeze.
                    if(players.Count < CGameDirector.GetInstance().GetPartySystem().GetPlayers().Length)
                    {
                        Deactivate();
                    }
                    else
                    {
                        Collider[] colliders   = CGameplayUtilities.GetAliveActors(players);
                        if(!m_freeze)
                        {
                            // The freeze flag makes the wall change state only on a transition,
                            // not every frame.
                            if(colliders.Length == 0)
                            {
                                Freeze();
                            }
                        }
                        else
                        {
                            if(colliders.Length > 0)
                            {
                                Unfreeze();
                            }
                        }
                    }
                }
            }
            
        }
    }

    private void Activate()
    {
        // Announces the start moment before the wall, the door and the gate react.
        CGameEventEngine.StaticTriggerEvent(EGameEvent.CK_DINORIDE_MOMENT, new object[] {m_startMoment});
        m_pushingWall.WallStartMoving();
        if(m_frontDoor)
        {
            m_frontDoor.Open();
        }
        if(m_sawGate)
        {
            m_sawGate.GetAnimation("Open").Play();
        }
        m_active = true;
    }

    private void Deactivate()
    {
        CGameEventEngine.StaticTriggerEvent(EGameEvent.CK_DINORIDE_MOMENT, new object[] {m_finishMoment});
        // Unlike Freeze, this passes false to WallStopMoving, and it sets m_finish, which ends the
        // ride permanently.
        m_pushingWall.WallStopMoving(false);
        m_active = false;
        m_finish = true;
    }

    private void Freeze()
    {
        m_freeze  = true;
        m_pushingWall.WallStopMoving(true);
    }

    private void Unfreeze()
    {
        m_freeze  = false;
        m_pushingWall.WallStartMoving();

    }

}
