/*
 * Plays splash prefabs in order, each through a fade-in for m_fadeTime, a hold for m_showTime and
 * a fade-out for m_fadeTime, timed with real delta time. Any time past a phase's end carries into
 * the next phase. After the last fade-out, or the fade-out that follows a Skip, it destroys the
 * splash, reports isFinished and disables itself.
 */
using UnityEngine;
using System.Collections.Generic;



public class CSplashScreenController : CCriticalComponent
{
    public float m_showTime = 0.5f;
    public float m_fadeTime = 3f;

    public GameObject nextScreen;
    public List<GameObject> m_gameObjects;

    private GameObject m_currentSplashGO;
    private CWidget m_currentSplashWidget;
    private int m_currentSplashIndex;

    private float m_accTime;
    private ESplashAnimState animState;

    bool m_finished = false;
    bool m_skip = false;
    public float DesiredTime  {
        get{
            return (animState == ESplashAnimState.MainLoop) ? m_showTime : m_fadeTime;
        }
    }
    public bool isFinished()
    {
        return m_finished;
    }
    public void Skip()
    {
        m_skip = true;
        switch(animState)
        {
            case ESplashAnimState.FadeIn:
                animState = ESplashAnimState.FadeOut;
                m_currentSplashWidget.FadeOut(m_accTime);
                // The fade-out runs over the time already faded in, and the counter is set so the
                // phase ends after that long too. With m_fadeTime 3 and one second in, the
                // fade-out lasts 1 second and m_accTime becomes 2.
                m_accTime = m_fadeTime-m_accTime;
                break;
            case ESplashAnimState.MainLoop:
                // Jumping to the full hold time makes the next Update start the fade-out.
                m_accTime = DesiredTime;
                break;
        }
        
    }
    private void Start()
    {
		CWidgetDrawer.EnableType(EWidgetTypeHint.INGAME);

        m_currentSplashIndex = 0;
        LoadSplash(m_gameObjects[0]);
    }

    void LoadSplash(GameObject p_prefab)
    {
        Destroy(m_currentSplashGO);
        m_currentSplashGO = (GameObject)GameObject.Instantiate(p_prefab);
        m_currentSplashWidget = m_currentSplashGO.GetComponentInChildren<CWidget>();
        // With no CWidget in the prefab, the animation state is left as it was.
        if (m_currentSplashWidget == null)
            return;
        m_currentSplashWidget.gameObject.SetActiveRecursively(true);
        m_currentSplashWidget.FadeIn(m_fadeTime);
        animState = ESplashAnimState.FadeIn;
    }

    void Update()
    {
		m_accTime += CCriticalTime.RealDeltaTime;

		if (m_accTime >= DesiredTime)
        {
            m_accTime = m_accTime - DesiredTime;
            switch (animState)
            {
                case ESplashAnimState.FadeIn:
                    animState = ESplashAnimState.MainLoop;
                    break;
                case ESplashAnimState.MainLoop:
                    animState = ESplashAnimState.FadeOut;
                    // The overshoot is taken off the fade so it ends with the phase. A hold of 0.5
                    // reached at 0.52 fades out over 2.98 seconds when the fade time is 3.
                    m_currentSplashWidget.FadeOut(m_fadeTime - m_accTime);
                    break;
                case ESplashAnimState.FadeOut:
                    m_currentSplashIndex++;
                    if (m_currentSplashIndex >= m_gameObjects.Count || m_skip)
                    {
                        m_finished = true;
                        Destroy(m_currentSplashGO);
                        this.enabled = false;
                        return;
                    }
                    else
                        LoadSplash(m_gameObjects[m_currentSplashIndex]);
                    break;
            }
        }

    }

}
