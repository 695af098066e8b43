using System.Collections;
using UnityEngine;

public abstract class CBaseSensor : CActorComponent
{
    public float m_tickPerSecond;
    public CSensorFilter[] m_filters;
    private bool m_started = false;

    void Start()
    {
        // m_started keeps Start and OnEnable from running two tick loops. It is cleared on disable,
        // when the loop is stopped, so the loop restarts on enable.
        if (!m_started)
        {
            StartCoroutine("_Tick");
        }
    }

    protected virtual IEnumerator _Tick()
    {
        m_started = true;
        while (true)
        {
            Tick();
            // m_tickPerSecond of zero makes this wait infinite, so the sensor ticks only once.
            yield return new WaitForSeconds(1f / m_tickPerSecond);
        }
    }

    void OnEnable()
    {
        if (!m_started)
        {
            StartCoroutine("_Tick");
        }
    }

    void OnDisable()
    {
        StopCoroutine("_Tick");
        m_started = false;
    }

    protected abstract void Tick();
}
