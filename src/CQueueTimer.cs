/*
 * Randomized repeat timer: Update accumulates time until Can turns true, and RenewDelay restarts
 * it with a fresh random target.
 */
using UnityEngine;
using System;

[Serializable]
public class CQueueTimer {

	private float m_lastCall;
	private float m_nextCall;
	public float m_repeatMinTime = 3f;
	public float m_repeatRangeTime = 5f;
	
	public CQueueTimer () {
		RenewDelay (0);
	}

	public bool Can 
	{
		get {
			return m_lastCall >= m_nextCall;
		}
	}

	public static System.Random rnd = new System.Random ();

	public void Update(float deltaTime) {
		if (m_lastCall < m_nextCall) {
			m_lastCall += deltaTime;
		}
	}

	public void RenewDelay(float plusDelay) {
		// Starting below zero adds plusDelay on top of the random wait.
		m_lastCall = -plusDelay;
		m_nextCall = m_repeatMinTime + ((float)rnd.NextDouble () * m_repeatRangeTime);
	}
}
