/// <summary>
/// Sent when a widget's value is set to a new one.
/// </summary>
public class CNewValueSetted : CEvent
{
    private float m_value;

    public CNewValueSetted(CWidget sender, float value)
        : base(sender)
    {
        m_value = value;
    }

    public float Value
    {
        get
        {
            return m_value;
        }
    }
}
