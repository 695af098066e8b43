/*
 * Runs only on the server. Once every party member is inside the required trigger check and
 * IsHolyShitOn reports false, it starts the chamber event one time: it plays the optional
 * timeline, kills all monsters and moves the party checkpoint to this object. Later, when that
 * timeline reports finished, it spawns a chest at m_bossChestPosition. Update drives both phases,
 * with m_done latching the start and m_ended latching the end.
 */
using UnityEngine;

[RequireComponent( typeof( CInsideColliderCheck ) )]
public class CPCGChamber : CCriticalComponent
{
    public CTimeLine m_timeline;
    public Transform m_bossChestPosition;
    
    private CInsideColliderCheck m_insideCheck;
    private bool m_done = false;
    private bool m_ended = false;

    public CPCGChamber() 
    {      
    }

    void Start()
    {
        m_insideCheck = GetComponent<CInsideColliderCheck>();
    }

    void Update()
    {
        if( CNetwork.IsServer() == false )
        {
            return;
        }

        if( m_done == false )
        {
             int partyMembers = CGameDirector.GetInstance().GetPartySystem().GetPlayers().Length;

             // partyMembers > 0 stops an empty party from firing the event, since an empty inside
             // list would otherwise pass 0 >= 0.
             if( m_insideCheck.GetWhowsInside().Count >= partyMembers && partyMembers > 0 && ( CDMMain.GetDMModule<CDMBrain>().IsHolyShitOn() == false ) )
             {
                 m_done = true;
                 StartChamberEvent();
             }
        }
        else if( ( m_ended == false ) && (m_timeline != null ) && ( m_timeline.IsFinished() ) )
        {
            // This branch needs a timeline, so a chamber without one never reaches the end phase
            // and never spawns a chest.
            EndChamberEvent();
        }
    }

    private void StartChamberEvent()
    {
        if( m_timeline != null )
        {
             m_timeline.Play();
        }

        CGameplayUtilities.KillAllMonsters( false );
        CGameDirector.GetInstance().GetPartySystem().SetCheckPoint( transform.position );
    }

    private void EndChamberEvent()
    {
        m_ended = true;

        if( m_bossChestPosition != null )
        {
            CGameDirector.GetInstance().SpawnSuperChest( m_bossChestPosition );
        }
    }
}
