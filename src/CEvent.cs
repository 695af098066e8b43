using UnityEngine;

/// <summary>
/// The base event sent by widgets.
/// </summary>
public class CEvent : IEvent
{
    /// <summary>
    /// Creates the event using the sender.
    /// </summary>
    /// <param name="sender"></param>
    public CEvent(CWidget sender)
    {
        m_sender = sender;
        // Events start unskipped; once set, Skip is never undone.
        m_skipped = false;
    }

    /// <summary>
    /// Whether or not we need to skip the event.
    /// </summary>
    private bool m_skipped;

    private CWidget m_sender;

    /// <summary>
    /// Call this method to skip this event. 
    /// The event won't pass to the actual event listener.
    /// </summary>
    public void Skip()
    {
        m_skipped = true;
    }

    /// <summary>
    /// Check if something has to skip this event
    /// </summary>
    /// <returns>True or false for event skip</returns>
    public bool IsSkipped()
    {
        return m_skipped;
    }

    /// <summary>
    /// Get the sender widget
    /// </summary>
    /// <returns>The sender widget</returns>
    public CWidget GetSender()
    {
        return m_sender;
    }
}
