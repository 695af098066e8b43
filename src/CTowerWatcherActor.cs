/*
 * Actor that, on Start, locks the WALK rule through a semaphore and registers for the tower-break
 * event.
 */
using UnityEngine;

public class CTowerWatcherActor : CActor
{
    public GameObject m_eyeObject;
    private IRulesSemaphore m_sem;

    private void Start()
    {
        m_sem = GetSemaphore(new []{ERules.WALK});
        m_sem.Lock();
        RegisterCallback(EEvents.ON_TOWER_BREAK, OnTowerBreak);
    }

    private void OnTowerBreak(EEvents id, object data)
    {
    }
}
