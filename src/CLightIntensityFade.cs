/*
 * Moves a light's intensity toward a target for a set time after FadeIn. Each frame it lerps by
 * speed times delta time, so the intensity eases toward the target rather than moving linearly.
 */
using UnityEngine;

public class CLightIntensityFade : MonoBehaviour {
    
    float m_fadeTarget, m_fadeTime, m_fadeSpeed;
    bool m_fadeIn = false;

    void Update()
    {
        if(!light)return;

        // FadeIn
        if(m_fadeIn)
        {
            m_fadeTime -= Time.deltaTime;
            light.intensity = Mathf.Lerp( light.intensity, m_fadeTarget, m_fadeSpeed * Time.deltaTime );
            if( m_fadeTime <= 0 )
                m_fadeIn = false;
        }
    }

    public void FadeIn( float time, float val )
    {
        m_fadeIn = true;
        m_fadeTarget = val;
        m_fadeTime = time;
        // The speed is the absolute difference per unit of time. For example, going from 1 to 3
        // over 2 gives a speed of 1, and the check below makes negative speeds positive.
        m_fadeSpeed = ( m_fadeTarget - light.intensity ) / time;

        if( m_fadeSpeed < 0 )
            m_fadeSpeed *= -1;
    }

}
