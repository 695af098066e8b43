/*
 * Holds level generation settings set in the inspector: start and ending rooms, a branch room
 * budget, per-theme room counts and chamber chances. GetStartRoom is virtual so subclasses can
 * choose a different start room.
 */
using System;
using UnityEngine;


[Serializable]
public class CPCGFlowInfo
{
	public EPCGTheme m_theme;
	public int m_count;
}

public class CPCGFlow : CCriticalComponent 
{
	public GameObject m_startRoom;
	public GameObject m_endingRoom;

	public int m_branchRoomBudget;

	public CPCGFlowInfo[] m_flowInfo;

	public CPCGChamberInfo[] m_chamberInfo;


	public CPCGFlowInfo[] GetFlowInfo()
	{
		return m_flowInfo;
	}

	public CPCGChamberInfo[] GetChamberInfo()
	{
		return m_chamberInfo;
	}

	public virtual GameObject GetStartRoom()
	{
		return m_startRoom;
	}
}
