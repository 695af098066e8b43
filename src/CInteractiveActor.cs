/*
 * Base class for actors that accept interact commands and share over the network whether they can
 * be interacted with. The owning peer computes the flag, and other peers return the last value
 * they deserialized.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public abstract class CInteractiveActor : CActor 
{
	bool m_canInteract = true;

	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		if(command is CInteractCmd)
			return EExecuteReturn.CONTINUE;
		return base.FilterExecute(command);
	}

	protected abstract bool CanInteract(CActor ha);
	
	public virtual bool STCanInteract(CActor ha)
	{
		if( CNetwork.IsMine(this) )
		{
			m_canInteract = CanInteract(ha);
		}
		return m_canInteract;
	}
	
	public abstract void OnInteractCommandReceived(CInteractCmd cmd);

	public virtual void LocalPrediction(CActor p_actor)
	{
		//Redefined if necessary.
	}

	public override bool HasSomethingToSerialize()
	{
		return true;
	}
	
	public override void Serialize(BitStream s)
	{
		base.Serialize(s);
		// CanInteract is called with no actor here, so overrides must handle a null argument.
		m_canInteract = CanInteract(null);
		s.Serialize(ref m_canInteract);
	}
	
	public override void Deserialize(BitStream s)
	{
		base.Deserialize(s);
		s.Serialize(ref m_canInteract);
	}
}
