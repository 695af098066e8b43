/*
 * Destroys its GameObject m_time seconds after activation and raises ON_TIMED_DESTROY first. A
 * networked object is destroyed only by the peer that owns it.
 */
using UnityEngine;

public class CDelayedDestroy : CActorComponent
{
    public bool m_active = true;
    public float m_time = 99;

    void Start()
    {
        if (m_active) Active();
    }

    public void Active()
    {
        // Cancelling first makes re-activation restart the countdown instead of scheduling a
        // second destroy.
        CancelInvoke();
        Invoke("DestroyThis", m_time);
    }

    // Activate with time
    public void Activate(float time)
    {
        m_time = time;
        Active();
    }

    public void Deactivate()
    {
        CancelInvoke();
    }

    public bool IsActive()
    {
        return IsInvoking();
    }

    private void DestroyThis()
    {

        // Without a NetworkView, the destroy happens only locally.
        if (networkView != null)
        {
            if (CNetwork.IsMine(this))
            {
                if (EventEngine) EventEngine.TriggerEvent(EEvents.ON_TIMED_DESTROY);
                CNetwork.Destroy(gameObject);
            }

        }
        else
        {
            if (EventEngine) EventEngine.TriggerEvent(EEvents.ON_TIMED_DESTROY);
            Destroy(gameObject);
        }
    }
}
