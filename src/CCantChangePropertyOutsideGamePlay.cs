/*
 * Exception thrown when, in infinity mode, difficulty or challenges are set outside gameplay, the
 * only time they may change there; its ToString names the property.
 */
using System;

public class CCantChangePropertyOutsideGamePlay : Exception
{
    private string m_propertyName;

    public CCantChangePropertyOutsideGamePlay(string propertyName)
    {
        m_propertyName = propertyName;
    }

    public override string ToString()
    {
        return "Can't set match property " + m_propertyName + " outside gameplay";
    }
}
