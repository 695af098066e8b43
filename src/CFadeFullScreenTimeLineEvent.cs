/*
 * Draws a 1x1 texture stretched over the whole screen in m_fadeColor, with its alpha driven by
 * m_fadeRamp in seconds since the trigger. Drawing continues until the timeline drops the event.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Fade FullScreen")]
public class CFadeFullScreenTimeLineEvent : CTimeLineEvent
{
    Texture2D m_fadeTexture;
    public Color m_fadeColor = Color.black;
    public AnimationCurve m_fadeRamp;
    bool m_fading;
    float m_triggerTime;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // The texture is created only once and reused on later triggers.
        if(m_fadeTexture == null)
        	m_fadeTexture = new Texture2D(1, 1);


        FillTexture();

        m_triggerTime = triggerTime;

        m_fading = true;
    }

    public override bool UpdateEvent(float time)
    {
        // Only alpha changes and RGB stays as authored. The public field itself is overwritten, so
        // it keeps the last alpha sampled.
        m_fadeColor.a = m_fadeRamp.Evaluate(time - m_triggerTime);
        FillTexture();

        return true;
    }

    private void FillTexture()
    {
        m_fadeTexture.SetPixel(0,0, m_fadeColor);
        m_fadeTexture.Apply();
    }

    void OnGUI()
    {
        if(m_fading)
        {
            // Draws only on repaint events, and the 10-pixel overhang on each side keeps the
            // screen edges covered.
            if(Event.current.type == EventType.Repaint || Event.current.type == EventType.repaint)
            {
                // The very low depth puts the fade in front of other GUI.
                GUI.depth = -10000;
                GUI.DrawTexture(new Rect(-10,-10, Screen.width + 20, Screen.height + 20), m_fadeTexture);
            }
        }
    }

    public override void Dropped(CTimeLine timeLine)
    {
        m_fading = false;
    }
}
