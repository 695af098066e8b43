/*
 * Exception thrown when a match property setter is called while gameplay is running; its ToString
 * names the property.
 */
using System;

public class CCantChangePropertyDuringMatch : Exception
{
	private string m_propertyName;
	
	public CCantChangePropertyDuringMatch (string propertyName)
	{
		m_propertyName = propertyName;
	}
	
	public override string ToString ()
	{
		return "Can't set match property " + m_propertyName + " while match is running";
	}
}
