/// <summary>
/// A setting's name and value, each shown by its own label.
/// </summary>
public class CSettingLabel : CWidget
{
    public CLabel m_name;
    public CLabel m_value;
}
