using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Deactivates its widgets at start, then fades them all in once m_waitTime has passed in real
/// time.
/// </summary>
public class CAlphaDelay : MonoBehaviour {

    public List<CWidget> m_widgets;
    
    CWidget m_modelWidget;
    
    public float m_waitTime;
    public float m_fadeTime;
    float m_accTime;
    bool m_fadeStarted;

    
    
    // Use this for initialization
    void Start () {
        m_modelWidget = GetComponent<CWidget>();
        for (int i = 0; i < m_widgets.Count; i++)
        {
            m_widgets[i].Deactivate();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (m_modelWidget)
        {
            if (m_accTime < m_waitTime)
                m_accTime += CCriticalTime.RealDeltaTime;
            else
            {
				// After this, m_accTime equals m_waitTime; the fade is started only on the
				// first frame the wait is reached.
				if (!m_fadeStarted)
				{
					m_fadeStarted = true;
					for (int i = 0; i < m_widgets.Count; i++)
					{
						m_widgets[i].FadeIn(m_fadeTime);
					}
				}
				m_accTime = m_waitTime;
            }
        }
	}
}
