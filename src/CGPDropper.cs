/*
 * Asks the DM drop system for a drop of m_dropClass, either when the owning actor's life reaches
 * zero or when Drop is called directly.
 */
using System;
using UnityEngine;

public class CGPDropper : CActorComponent
{
	public EDropClass m_dropClass;

	public Collider m_dropArea;

	private void Awake()
	{
		if( CNetwork.IsMine( this ) )
			Actor.RegisterCallback( EEvents.ON_ZERO_LIFE, new DActorSystemEvent( DeathDrop ) );
	}

	private void DeathDrop(EEvents id, System.Object data)
	{
		Drop();
	}

	public void Drop()
	{
        CDMDropSystem dropSystem = CDMMain.GetDMModule<CDMDropSystem>();

        if (dropSystem == null)
        {
            Debug.LogError("Drop System nao existe. Isso nao deveria acontecer");
            return;
        }

        // A configured collider area takes precedence over the dropper's own position.
        if (m_dropArea)
            dropSystem.Drop(m_dropArea, m_dropClass);
        else
            dropSystem.Drop(transform.position, m_dropClass);
	}
}
