using UnityEngine;


/// <summary>
/// This event sends the selected index of a TextList Widget when the index changes.
/// </summary>
public class CEventNewIndex : CEvent
{
    /// <summary>
    /// The new selected index.
    /// </summary>
    private int m_index;

    /// <summary>
    /// Make a new instance with the sender, and the new index.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="newIndex"></param>
    public CEventNewIndex(CWidget sender, int newIndex) : base(sender)
    {
        // The index is kept exactly as sent; no range check is made here.
        m_index = newIndex;
    }

    /// <summary>
    /// Gets the actual index
    /// </summary>
    /// <returns>The actual selected index</returns>
    public int GetIndex()
    {
        return m_index;
    }
}
