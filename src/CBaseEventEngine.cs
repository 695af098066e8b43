using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Per-actor dispatcher mapping each event id to its listener list; every public method is a no-op
/// unless this object is locally owned on the network.
/// </summary>
public class CBaseEventEngine : CActorComponent
{	
	public bool debug = false;
	
	private Dictionary<EEvents, List<DActorSystemEvent>> m_eventCallbacks;
	
	public CBaseEventEngine()
	{
		m_eventCallbacks = new Dictionary<EEvents, List<DActorSystemEvent>>();
	}
	
	public void RegisterCallback(EEvents id, DActorSystemEvent callback)
	{
		if(!CNetwork.IsMine(this))
			return;
		
		List<DActorSystemEvent> lCallback = null;

		// The list for an id is created on first registration and kept afterwards, even when it
		// becomes empty.
		if(m_eventCallbacks.TryGetValue(id, out lCallback) )
		{
			lCallback.Add(callback);
		}
		else
		{
			lCallback = new List<DActorSystemEvent>();	
			lCallback.Add(callback);
			
			m_eventCallbacks.Add(id, lCallback);
		}
	}
	
	public void RemoveEventCallback(EEvents id, DActorSystemEvent callback)
	{
		if(!CNetwork.IsMine(this))
			return;
			
		List<DActorSystemEvent> lCallback = null;
		
		if(m_eventCallbacks.TryGetValue(id, out lCallback) )
		{
			lCallback.Remove(callback);
		}			
	}
	
	public void TriggerEvent(EEvents id)
	{
		if(!CNetwork.IsMine(this))
			return;
			
		// The ownership check in the two-argument overload repeats the one here, so the result is
		// the same either way.
		TriggerEvent(id, null);
	}
	
	public void TriggerEvent(EEvents id, object data)
	{
		if(!CNetwork.IsMine(this))
			return;
		
		if(debug)
		{
			Debug.Log("EE@" + this.gameObject.name + " : " + id + " shot ");
		}
		
		List<DActorSystemEvent> lCallback = null;

		// Events with no registered listeners are silently ignored.
		if(m_eventCallbacks.TryGetValue(id, out lCallback) )
		{
			// loop de tras pra frente pq se um listener estiver se auto removendo a gente nao fica com a cagada de indices
			// e porque eu preciso do indice mesmo 
			for(int i = lCallback.Count - 1; i >= 0 ; --i )
			{
				
				if(i >= lCallback.Count)
					continue;
				
				DActorSystemEvent lEvent = lCallback[i];
				
				// One failing listener is logged and the loop continues, so the remaining
				// listeners still run.
				try
				{				
					// posso acessar um delegate de um objeto q ja deu sai fora
					if(lEvent.Target != null) 
					{
						lEvent(id, data);	// pode modificar a lista e dar pau
					}
				}
				catch (System.Exception ex)
				{
					Debug.LogError("##############################################");
					Debug.LogError("EXCECAO NO TRIGGER DO EVENTO " + id + " NO GO " + this.name);
					Debug.LogError(ex);
				}
			}
		}
	}
}
