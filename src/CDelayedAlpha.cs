/*
 * Hides its widget on start, then uses a coroutine to wait m_waitTime seconds and fade the widget
 * back in over m_fadeTime seconds.
 */
using UnityEngine;
using System.Collections;

/* Widget component Applier */
public class CDelayedAlpha : CBaseWidgetComponent<CWidget>
{
    public float m_waitTime;
    public float m_fadeTime;

    void Start()
    {
        Widget.Deactivate();
        StartCoroutine(Aplha());
    }

    IEnumerator Aplha()
    {
        yield return new WaitForSeconds(m_waitTime);
        Widget.FadeIn(m_fadeTime);
    }
}
