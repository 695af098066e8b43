/*
 * Each frame copies the reference label's text code into this label, wrapped in m_prefix and
 * m_suffix.
 */
using UnityEngine;

public class CTextCodeReplication : CBaseWidgetComponent<CLabel> {

	public CLabel m_reference;

	public string m_prefix;
	public string m_suffix;

	public void Update()
	{
		if(m_reference != null)
			Widget.TextCode = m_prefix + m_reference.TextCode.ToString() + m_suffix;
	}
}
