/*
 * A stealth mode powered by a meter that refills while inactive and drains one unit per second
 * while active. At zero the meter forces Interrupt. Use requires the meter to be at least
 * m_minToUse. It locks attack, cast, grab and roll, adds a slow and a -1000 aggro change, shrinks
 * the character controller radius tenfold and darkens the actor. Interrupt, also called on death,
 * reverses each of these.
 */
using UnityEngine;

public class CSkillStealth : CBaseBrainTool
{
	public float m_maxDuration = 50f;
	public float m_regenRate = 5f;
	public float m_minToUse;
	public float m_slowPercentage;

	[HideInInspector]public float m_actualValue = 0f;
	
	private IRulesSemaphore m_sem;
	private bool m_isOnCourse = false;
	private CBaseStatus m_slowStatus;
	private CBaseStatus m_changeAggro;
	
	public void Awake()
	{
		m_sem = Actor.GetRules().GetSemaphore(new ERules[]{ERules.ATTACK, ERules.CAST, ERules.GRAB, ERules.ROLL});
		Actor.RegisterCallback(EEvents.ON_REVIVE, SetMaxValue);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
		// The meter starts full here; revive refills it through SetMaxValue.
		m_actualValue = m_maxDuration;
	}
	
	public void Update()
	{
		if (!IsOnCourse())
		{
			m_actualValue = Mathf.Min(m_maxDuration, m_actualValue + Time.deltaTime * m_regenRate);
		}
		else
		{
			// Drains at real time, so a full meter of 50 lasts 50 seconds of stealth.
			m_actualValue = Mathf.Max(0, m_actualValue - Time.deltaTime);
			if (m_actualValue <= 0)
			{
				Interrupt();
			}
		}
	}
	
	public override void Use()
	{
		// CanUse also stops a second start, so the radius is never divided twice.
		if (!CanUse()) return;
		m_isOnCourse = true;
		StartStealth();
		m_sem.Lock();
	}
	
	public override void Interrupt()
	{
		// Returns early when stealth is off, so StopStealth's radius multiply always matches one
		// earlier divide.
		if (!IsOnCourse()) return;
		m_isOnCourse = false;
		m_sem.Unlock();
		StopStealth();
	}
	
	public override bool IsOnCourse()
	{
		return m_isOnCourse;
	}
	
	public override bool CanUse()
	{
		return !IsOnCourse() && m_actualValue >= m_minToUse;
		}
	
	private void SetMaxValue(EEvents id, object data)
	{
		m_actualValue = m_maxDuration;
	}
	
	private void OnDeath(EEvents id, object data)
	{
		Interrupt();
	}
	
	private void StartStealth()
	{
		// Both statuses last 10 seconds at most, shorter than a full 50-second meter; StopStealth
		// removes them if they are still stored.
		m_slowStatus = Actor.AddStatus(new CStatusSlow(Actor, 10f, m_slowPercentage, true, true));
		m_changeAggro = Actor.AddStatus(new CStatusChangeAggro(Actor, 10f, -1000, true));
		// A tenth of the radius lets the actor slip through tighter gaps; StopStealth multiplies
		// by 10 to restore it.
		GetComponent<CharacterController>().radius /= 10;
		GetComponent<CBaseEffectEngine>().SetBackgroundColor(new Color(0.2f, 0.2f, 0.2f, 1), 1000);
	}
	
	private void StopStealth()
	{
		if (m_slowStatus != null)
		{
			Actor.RemoveThisStatusOnly(m_slowStatus);
			m_slowStatus = null;
		}
		if (m_changeAggro != null)
		{
			Actor.RemoveThisStatusOnly(m_changeAggro);
			m_changeAggro = null;
		}
		GetComponent<CBaseEffectEngine>().ReturnToBaseColor();
		GetComponent<CharacterController>().radius *= 10;
	}
}
