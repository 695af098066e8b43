/*
 * Lazily caches the assembly that defines CBaseDTO, looking it up once.
 */
using System.Reflection;
using UnityEngine;

public class CBaseDTO
{
	private static Assembly m_assembly = null;
	
	private static Assembly GetAssembly()
	{
		if ( m_assembly == null )
		{
			m_assembly = Assembly.GetAssembly( typeof(CBaseDTO) );
		}
		return m_assembly;
	}
}
