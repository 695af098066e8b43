using UnityEngine;

/// <summary>
/// Size the text made in postproduction onscreen
/// </summary>
public class CTextAnnoucementEvent : CTimeLineEvent
{
    public float m_fadeInTime;
    public float m_onScreenTime;
    public float m_fadeOutTime;
    public string m_text = string.Empty;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // The three times are passed straight to the director, which controls the fade in, hold
        // and fade out.
        CGameDirector.GetInstance().AnnouceText(m_text, m_fadeInTime, m_onScreenTime, m_fadeOutTime);        
    }
}
