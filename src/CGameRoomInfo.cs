/*
 * A horizontal organizer whose IdName comes from m_nameGiver, or is empty without one.
 */
using UnityEngine;

public class CGameRoomInfo : CHorizontalOrganizer, IIdName
{
	public CWidget m_nameGiver;

	public string IdName
	{
		get
		{
			if (m_nameGiver != null && m_nameGiver is IIdName)
				return (m_nameGiver as IIdName).IdName;
			else
				return string.Empty;
		}
	}
}
