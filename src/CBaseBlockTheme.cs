/*
 * Holds a block theme's area code, upper-cased on Awake, and block number.
 */
using System;

public class CBaseBlockTheme : CBaseMusicalTheme 
{
	public string m_areaCode;
	public int m_blockNumber;
	
	// Use this for initialization
	protected void Awake () 
	{
		// ToUpper throws on a null code, so the field must be set.
		m_areaCode = m_areaCode.ToUpper();
	}
}
