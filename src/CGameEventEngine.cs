using UnityEngine;
using System.Collections.Generic;
using System;

public class CGameEventEngine : CCriticalComponent, IGameEventEngine {
	
	#region Variáveis Membro

	/// <summary>
	/// When set, every dispatched event that has listeners is logged with its time.
	/// </summary>
	public bool m_debug;
	
	//Dicionário de delegates de eventos de gameplay, ex.: COIN_COLLECTED, ELITE_SPAWN, ...
	private Dictionary<EGameEvent, DGameEvent> m_gameEventCallbacks = new Dictionary<EGameEvent, DGameEvent>();
	
	//Dicionário de delegates de eventos de interação, ex.: DAMAGE, STICK, ...
	private Dictionary<EInteractiveGameEvent, DIntereactiveGameEvent> m_interactiveGameEventCallbacks = new Dictionary<EInteractiveGameEvent, DIntereactiveGameEvent>();
	
	//Instancia
	private static CGameEventEngine m_instance;
	#endregion
	
	public CGameEventEngine() 
	{}
	
	/// <summary>
	/// The last instance to wake becomes the static instance used by the Static helpers.
	/// </summary>
	private void Awake()
	{
		m_instance = this;
	}
	
	public static CGameEventEngine GetInstance()
	{
		return m_instance;
	}
	
	/// <summary>
	/// The static helpers silently do nothing when no instance has woken yet, so events raised
	/// before Awake are lost.
	/// </summary>
	public static void StaticRegisterCallback(EGameEvent p_id, DGameEvent p_delegate)
	{
		if(!AssertInstance())
			return;
		m_instance.RegisterCallback(p_id, p_delegate);
	}
	
	public static void StaticUnregisterCallback(EGameEvent p_id, DGameEvent p_delegate)
	{
		if(!AssertInstance())
			return;
		m_instance.UnregisterCallback(p_id, p_delegate);
	}
	
	public static void StaticTriggerEvent(EGameEvent p_id, params object[] p_data)
	{
		if(!AssertInstance())
			return;
		m_instance.TriggerEvent(p_id, p_data);
	}
	
	private static bool AssertInstance()
	{
		//Se o static GetInstance é nulo retorna false
		if(GetInstance() == null)
			return false;
		return true;
	}
	
	#region IGameEventEngine implementation
	
	/// <summary>
	/// Registering the same delegate twice combines it twice, so it will be invoked twice per
	/// trigger.
	/// </summary>
	public void RegisterCallback (EGameEvent id, DGameEvent d)
	{
		//Se no dicionário de delegates de .etc não tiver a id
		if(!m_gameEventCallbacks.ContainsKey(id))
			//Então adiciona o key
			m_gameEventCallbacks.Add(id, d);
		else
			//Se tem, combina o delegate corrente com o passado no parametro
			m_gameEventCallbacks[id] = (DGameEvent)Delegate.Combine(m_gameEventCallbacks[id], d);
	}

	/// <summary>
	/// Delegate.Remove returns null once the last listener is gone, and the key is then dropped so
	/// TriggerEvent's ContainsKey check stays meaningful.
	/// </summary>
	public void UnregisterCallback (EGameEvent id, DGameEvent d)
	{
		//Se o dic de callbacks do .etc não tem o id
		if(!m_gameEventCallbacks.ContainsKey(id))
			//Sai.
			return;
		
		//Se tem, faz um remove do valor
		m_gameEventCallbacks[id] = (DGameEvent)Delegate.Remove(m_gameEventCallbacks[id], d);
		
		//Se, depois de remover o valor, se não houver mais nenhum valor no dicionário
		if(m_gameEventCallbacks[id] == null)
			m_gameEventCallbacks.Remove(id);
	}

	public void RegisterCallback (EInteractiveGameEvent id, DIntereactiveGameEvent d)
	{
		if(!m_interactiveGameEventCallbacks.ContainsKey(id))
			m_interactiveGameEventCallbacks.Add(id, d);
		else
			m_interactiveGameEventCallbacks[id] = (DIntereactiveGameEvent)Delegate.Combine(m_interactiveGameEventCallbacks[id], d);
	}

	public void UnregisterCallback (EInteractiveGameEvent id, DIntereactiveGameEvent d)
	{
		if(!m_interactiveGameEventCallbacks.ContainsKey(id))
			return;
		
		m_interactiveGameEventCallbacks[id] = (DIntereactiveGameEvent)Delegate.Remove(m_interactiveGameEventCallbacks[id], d);
		if(m_interactiveGameEventCallbacks[id] == null)
			m_interactiveGameEventCallbacks.Remove(id);
	}

	/// <summary>
	/// Events with no registered listeners are ignored; an exception thrown by a listener stops the
	/// remaining listeners in the chain.
	/// </summary>
	public void TriggerEvent (EGameEvent id, params object[] data)
	{
		//Se no dicionário de delegates de .etc existir a id
		if(m_gameEventCallbacks.ContainsKey(id))
		{
			if (m_debug){
				Debug.Log("CGameEventEngine o evento "+ id + " no tempo " + Time.time); 
			}
			
			//Executa o delegate para o id passado por parametro
			m_gameEventCallbacks[id](id, data);
		}
	}

	public void TriggerEvent (EInteractiveGameEvent id, CActor sourse, CActor target, params object[] data)
	{
		if(m_interactiveGameEventCallbacks.ContainsKey(id)){
			if (m_debug) 
			{
			
				Debug.Log("CGameEventEngine o evento "+ id + " no tempo " + Time.time); 
			}
				
			m_interactiveGameEventCallbacks[id](id, sourse, target, data);
		}
		
	}
	
	#endregion
	
	
}
