using System;

/// <summary>
/// Thrown when a started match has to be reset before the setting can change. The menu handlers
/// catch it and ask for confirmation.
/// </summary>
public class CNeedResetMatch : Exception
{
	private object m_property;
	
	public CNeedResetMatch(object property)
	{
		m_property = property;
	}
	
	public override string ToString ()
	{
		return "Match needs to be reset to change property " + m_property.ToString();
	}
}
