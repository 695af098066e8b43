using System.Collections.Generic;
using UnityEngine;

/**
 * The CLobbyManager is the script responsible for controlling the main menu lobby.
 * It controls the countdown popup.
 **/
public class CLobbyManager : CCriticalComponent{

	public List<CMenuBuildController> m_buildControls = new List<CMenuBuildController>();

	public CWidget m_messageFrame;
	public CLabel m_messageLabel;
	
	/// <summary>
	/// Negative means no countdown has run; CounterFinished reads this value.
	/// </summary>
	private float m_counter = -1;
	private bool m_counterRunning;

	void Awake()
	{
		CWidgetDrawer.EnableType(EWidgetTypeHint.INGAME);
		for (int i = 0; i < m_buildControls.Count; i++)
		{
		}
	}

	/**
	 * Based on the list of GameSeats, sets each seat that has a server position.
	 * 
	 * This method only accepts the length of the smallest list.
	**/
	public void SetSeats(CGameSeat[] p_seats)
	{
		for (int min = Mathf.Min(p_seats.Length, m_buildControls.Count), i = 0; i < min; i++)
		{
			if (p_seats[i].ServerPos == -1)
			{
				Debug.Log("Deu merda hein!");
				continue;
			}

			SetSeat(p_seats[i]);
		}
	}

	public void SetSeat(CGameSeat p_seat)
	{
		RefreshSeat(p_seat);
	}

	public void RefreshSeat(CGameSeat p_seat)
	{
	}
	
	public bool IsReady(int i)
	{
		return false;
	}
	
	
	void Update()
	{
		if(!m_counterRunning)
			return;

		m_counter -= CCriticalTime.RealDeltaTime;
		// Shows whole seconds, clamped at zero; a leading "<" is used for all literal text in
		// these labels.
		m_messageLabel.TextCode = "<" + Mathf.Max(0.0f, Mathf.FloorToInt(m_counter));
	}

	public void StartCounter()
	{
		m_messageFrame.FadeIn(0.5f);
		// 3.999 makes the first frame show 3 and gives almost four full seconds before the value
		// drops below zero.
		m_counter = 3.999f;
		m_counterRunning = true;
		// Runs one tick straight away so the label shows the first number in the same frame.
		Update();
	}

	public void StopCounter()
	{
		if(!m_counterRunning)
			return;
		
		m_counterRunning = false;
		m_messageFrame.FadeOut(0.5f);
	}

	public bool CounterStarted()
	{
		return m_counterRunning;
	}

	public bool CounterFinished()
	{
		// Stays true after the count ends until StartCounter resets it.
		return m_counter < 0;
	}
}
