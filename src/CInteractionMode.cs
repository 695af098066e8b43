/*
 * Base for components that run a command holder's commands on an actor they interact with.
 * Interact uses the assigned holder, or else the one on this object. On the owning peer only, it
 * sets each command's origin and executes it on the actor, filtered by faction rules when
 * m_useFactions is set. Subclasses decide when to call it; m_maxHits and m_destroyOnFinish are
 * read there, not here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(NetworkView))]
[RequireComponent(typeof(CCommandHolder))]
[RequireComponent(typeof(CNetworkComponent))]
public class CInteractionMode : CActorComponent
{
	public CCommandHolder m_baseCommandHolder = null;
	public List<GameObject> m_ignoredObjects = null;
	public LayerMask m_interactLayers = 0;
	public int m_maxHits;
	public bool m_destroyOnFinish = true;
	public bool m_useFactions = false;
	public bool m_setOrigin = true;
	public EInteractionType m_interactionType;

	//Virtuals
	
	public virtual bool Interact(CActor actor)
	{
		CCommandHolder l_cm = m_baseCommandHolder;
		
		if ( m_baseCommandHolder == null )
		{
			l_cm = gameObject.GetComponent<CCommandHolder>();
		}
		return Interact( actor, l_cm );
	}
	
	public virtual bool Interact(CActor actor, CCommandHolder commandHolder)
	{
		// Non-owners return false without executing anything, so only the owning peer applies
		// commands.
		if ( !CNetwork.IsMine( this ) ) return false;
		if ( !commandHolder )
		{
			Debug.LogError( "Interact: CM is null;" );
			return false;
		}
		if ( m_ignoredObjects != null && m_ignoredObjects.Contains( actor.gameObject ) ) return false;
		List<CBaseCmd> l_commands = commandHolder.GetCommandList();
		bool l_hasHit = false;
		// Returns true if any command executed. A null entry is logged and skipped rather than
		// ending the loop.
		for (int i = 0; i < l_commands.Count; i++)
		{
			CBaseCmd l_cmd = l_commands[i];
			if ( l_cmd == null )
			{
				Debug.Log( "O CCommandHolder do gameObject "+gameObject+" nao possui um command!" );
				continue;
			}
			if ( m_setOrigin ) l_cmd.Origin = transform.position;
			if (m_useFactions)
			{
				bool l_executed = UseFactions(actor,l_cmd);
				l_hasHit = l_hasHit || l_executed;
			}
			else
			{
				bool l_executed = actor.ExternalExecute(l_cmd);
				l_hasHit = l_hasHit || l_executed;
			}
		}
		return l_hasHit;
	}
	
	public bool UseFactions( CActor target, CBaseCmd cmd )
	{
		IFaction l_myFaction = cmd.Source.GetFaction();
		
		// HARM and AID need the source's faction to allow hitting or aiding the target's faction.
		// Any other type executes without a check.
		switch ( m_interactionType )
		{
		case EInteractionType.HARM:
			if (l_myFaction.IHit(target.GetFaction())) 
				return target.ExternalExecute(cmd);
			return false;
		case EInteractionType.AID:
			if (l_myFaction.IAid(target.GetFaction())) 
				return target.ExternalExecute(cmd);
			return false;
		}
		return target.ExternalExecute(cmd);
	}
	
	public void SetMaxHits( int maxHits )
	{
		m_maxHits = maxHits;
	}
	
	public void AddIgnoredObject( GameObject obj )
	{
		m_ignoredObjects.Add( obj );
	}
	
	public void RemoveIgnoredObject( GameObject obj )
	{
		if ( m_ignoredObjects.Contains( obj ) ) m_ignoredObjects.Remove( obj );
	}
}
