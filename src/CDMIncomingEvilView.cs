/*
 * Adds up the evil amounts that arrive within m_coalescingTime of one another and shows the total
 * in one label. The label fades out once no amount has arrived for that long, and the total then
 * resets.
 */
using UnityEngine;

public class CDMIncomingEvilView : MonoBehaviour
{
    public  float     m_coalescingTime  = 2;
    private float     m_timer           = 0;
    private float     m_totalEvil       = 0;
    private CWidget   m_widget          = null;
    public  CLabel    m_label           = null;
    public  CLabel    m_reason          = null;
    // Use this for initialization
    void Start()
    {
        m_widget = GetComponent<CWidget>();
        m_widget.m_isActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The timer keeps counting down below zero. The fade runs once because the total is reset
        // to zero.
        if(m_timer < 0)
        {
            if(m_totalEvil != 0.0f)
            {
                m_widget.FadeOut(0.2f);
                m_totalEvil = 0;
            }
        }
        m_timer -= Time.deltaTime;
    }

    private bool IsCoalescing()
    {
        return (m_timer > 0);
    }

    public void ShowIncomingEvil(float p_evil, string p_reason)
    {
        m_widget.m_isActive = true;
        m_widget.FadeIn(0);
        m_label.FadeIn(0.2f);
        m_reason.TextCode = p_reason;
        m_totalEvil      += p_evil;
        string sign       = (m_totalEvil > 0) ? "+" : string.Empty;
        // A positive total shows at least +1, so 0.4 shows as "+1". Negative totals are truncated
        // toward zero, so -0.6 shows as "0".
        int    amount     = (m_totalEvil > 0) ? Mathf.Max(1, (int)m_totalEvil) : (int)m_totalEvil;
        m_label.TextCode  = "<" + sign + amount;
        // Each new amount restarts the coalescing window.
        m_timer           = m_coalescingTime;
    }
}
