/*
 * Controls a saw that returns STOP for every command. While it is spinning, it checks its
 * inside-collider component every 0.2 seconds and raises SAW_UP when something is inside and
 * SAW_DOWN when nothing is, firing only when that state changes. StartSpinning resets it to down
 * and StopSpinning raises it up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CSawActor : CActor
{
	CInsideColliderCheck m_wallChecker;
	bool m_up=false;
	bool m_active = false;

	protected override void Awake()
	{
		base.Awake();

		m_wallChecker = GetComponent<CInsideColliderCheck>();

		// The polling coroutine starts after 0.1 seconds and only if a CInsideColliderCheck is on
		// the same object.
		CallAsync(0.1f, () =>
			{
				if (m_wallChecker)
				{
					StartCoroutine("SawAnimation");
				}
			}
		);
	}

	IEnumerator SawAnimation()
	{
		while(true)
		{
			if (!m_active)
			{
				yield return new WaitForSeconds(0.2f);
			}
			else
			{
				if (m_wallChecker.GetWhowsInside().Count > 0)
				{
					if (!m_up)
					{
						TriggerEvent(EEvents.SAW_UP);
						m_up = true;
					}
				}
				else
				{
					if (m_up)
					{
						TriggerEvent(EEvents.SAW_DOWN);
						m_up = false;
					}
				}

				yield return new WaitForSeconds(0.2f);
			}
		}
	}

	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		return EExecuteReturn.STOP;
	}

	public void AnimateHit()
	{
		GetComponent<CSawAnimationEngine>().GetAnimation("hit").Play();
	}

	public void StartSpinning()
	{
		m_active = true;
		// Resetting m_up lets the polling loop raise SAW_UP again as soon as something is inside.
		m_up = false;
		TriggerEvent(EEvents.SAW_DOWN);		
	}

	public void StopSpinning()
	{
		m_active = false;
		TriggerEvent(EEvents.SAW_UP);
	}
}
