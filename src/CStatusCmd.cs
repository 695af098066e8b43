/*
 * Base class for status commands, holding only the permanence flag its subclasses pass on.
 */
using UnityEngine;

public class CStatusCmd : CBaseCmd{
	public bool m_isPermanent;
	
	public CStatusCmd(CActor source, bool isPermanent) : base(source) {
		m_isPermanent = isPermanent;
	}
}
