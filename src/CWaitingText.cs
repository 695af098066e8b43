/*
 * Shows a message followed by dots on a label, updated asynchronously after a set delay.
 */
using UnityEngine;

public class CWaitingText : CCriticalComponent {
    public CLabel m_widget          = null;
    public float  m_delay           = 0;
    public int    m_maxDots         = 3;
    private int   m_dots            = 0;
    private string m_message        = null;

	public CWaitingText() {
	}

    public void SetMessage( string p_message ) {
        m_message = p_message;
        // UpdateDots runs after m_delay, not right away.
        CallAsync( m_delay, UpdateDots );
    }

    protected void UpdateDots() {
        // Keeps the count within 0 to m_maxDots: with the default of 3, a count of 5 becomes 1.
        m_dots = m_dots % ( m_maxDots + 1 );
        m_widget.TextCode = "<" + m_message + new string( '.', m_dots );
    }
}
