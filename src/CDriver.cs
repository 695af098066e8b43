/*
 * Lets an actor ride a CVehicle. Embark interrupts current actions, hands the driver to the
 * vehicle, then raises RIDING_IN, adds an invincibility status and locks the
 * ACTOR_CAN_CHANGE_VEHICLE semaphore. Disembark and Eject undo all of this through AfterDisembark;
 * Eject also raises RIDING_EJECTED and applies a zero-damage hit afterwards.
 */
using UnityEngine;

public class CDriver : CActorComponent
{
	private CVehicle m_currentVehicle;

	private CBaseStatus m_invincibleStatus;

	private IRulesSemaphore m_sem;

	private void Awake()
	{
		m_sem = Actor.GetSemaphore(new ERules[1] { ERules.ACTOR_CAN_CHANGE_VEHICLE });
	}

	public void Embark(CVehicle vehicle)
	{
		Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
		m_currentVehicle = vehicle;
		m_currentVehicle.AcceptDriver(this);
		AfterEmbark();
	}

	public void Disembark()
	{
		if (m_currentVehicle)
		{
			m_currentVehicle.EjectDriver();
		}
		AfterDisembark();
	}

	public void Eject()
	{
		if (m_currentVehicle)
		{
			m_currentVehicle.EjectDriver();
		}
		AfterEject();
	}

	public bool IsEmbarked()
	{
		return m_currentVehicle != null;
	}

	protected void AfterEmbark()
	{
		Actor.TriggerEvent(EEvents.RIDING_IN, m_currentVehicle);
		m_invincibleStatus = Actor.AddStatus(new CStatusInvincible(Actor, 999999.9f, true, false));
		m_sem.Lock();
	}

	protected void AfterDisembark()
	{
		Actor.TriggerEvent(EEvents.RIDING_OUT, m_currentVehicle);
		Actor.RemoveThisStatusOnly(m_invincibleStatus);
		m_invincibleStatus = null;
		m_sem.Unlock();
		// Cleared last because the RIDING_OUT event above still passes the vehicle.
		m_currentVehicle = null;
	}

	protected void AfterEject()
	{
		Actor.TriggerEvent(EEvents.RIDING_EJECTED, m_currentVehicle);
		AfterDisembark();
		Actor.ExternalExecute(new CDamageCmd(Actor, 0, EDamageType.NORMAL, false, new CHitInflictInfo(0, 0, 0, 1)));
	}
}
