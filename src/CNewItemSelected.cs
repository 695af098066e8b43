/// <summary>
/// Event sent when a new item is selected
/// </summary>
public class CNewItemSelected : CEvent
{
    public CWidget m_item;
    public string m_itemName;
    public bool m_clicked;
    
    /// <summary>
    /// Initialize the item selected
    /// </summary>
    /// <param name="sender">Widget that owns this event</param>
    /// <param name="newSelection">Actual widget</param>
    public CNewItemSelected(CWidget sender, CWidget newSelection)
        : base(sender)
    {
        m_item = newSelection;

        // m_itemName stays null when the selection does not implement IIdName.
        IIdName iidn = newSelection as IIdName;

        if (iidn != null)
        {
            m_itemName = iidn.IdName;
        }
       
    }

    /// <summary>
    /// Initialize the item selected
    /// </summary>
    /// <param name="sender">Widget that owns this event</param>
    /// <param name="newSelection">Actual widget</param>
    /// <param name="p_clicked">Whether the item was clicked</param>
    public CNewItemSelected(CWidget sender, CWidget newSelection, bool p_clicked)
        : base(sender)
    {
        // Same as above, but it also records whether the selection came from a click; the other
        // constructor leaves m_clicked false.
        m_item = newSelection;

        IIdName iidn = newSelection as IIdName;

        if (iidn != null)
        {
            m_itemName = iidn.IdName;
        }

        m_clicked = p_clicked;
    }
}
