/*
 * Registers m_areaSpeechsModifier with CVoiceManager under m_rideID on Start, and registers it
 * again under ride 0 when destroyed.
 */
using UnityEngine;

public class CDebugRideWarning : MonoBehaviour
{
	public int m_rideID;

	public CQueueTimer m_areaSpeechsModifier;

	private void Start ()
	{
		CVoiceManager.RegisterRide (m_rideID, m_areaSpeechsModifier);
	}

	private void OnDestroy ()
	{
		CVoiceManager.RegisterRide (0, m_areaSpeechsModifier);
	}
}
