/// <summary>
/// Label that shows its raw text object's ToString() as it is, without localization, read again on
/// every draw.
/// </summary>
public class CRawLabel : CBasicLabel
{
    private object m_rawText = null;

    public object RawText
    {
        set
        {
            m_rawText = value;
        }
    }

    protected override string TextProvider()
    {
        if (m_rawText == null)
        {
            return string.Empty;
        }
        return m_rawText.ToString();
    }
}
