/*
 * Base class for boss themes, adding only an area code string.
 */
using UnityEngine;

public class CBaseBossTheme : CBaseMusicalTheme 
{
	public string m_areaCode;
}
