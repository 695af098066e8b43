/*
 * Spawns m_toSpawn, projected onto the floor under this object, whenever an interaction hit or the
 * end of a quadratic movement is raised, so an object that raises both gets two spawns.
 */
using UnityEngine;
using System;

[AddComponentMenu("Scripts/Core/Common/CInstantiateOnQuadraticInteraction")]
public class CInstantiateOnQuadraticInteraction : CCriticalComponent
{
    public GameObject m_toSpawn;

    private void Awake ()
    {
        if ( EventEngine )
        {
            EventEngine.RegisterCallback(EEvents.INTERACTION_HIT, new DActorSystemEvent( Spawn ) );
            EventEngine.RegisterCallback(EEvents.QUADRATIC_MOVEMENT_END, new DActorSystemEvent( Spawn ) );
        }
    }

    private void Spawn(EEvents id, System.Object data )
    {
        if ( m_toSpawn )
        {
            CNetwork.Instantiate( m_toSpawn, CUnityUtils.ProjectOnFloor( transform.position ), Quaternion.identity);
        }
    }
}
