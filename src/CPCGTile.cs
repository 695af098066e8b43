/*
 * Serializable data records: a room used for the transition between two themes, a chamber room for
 * one theme, and a chamber's chance together with its critical path bounds.
 */
using System;
using UnityEngine;

[Serializable]
public class CPCGTransitionTile
{
	public EPCGTheme m_from;
	public EPCGTheme m_to;
	public CPCGRoomDefinition m_tile;
}

[Serializable]
public class CPCGChamberTile
{
	public EPCGTheme m_theme;
	public CPCGRoomDefinition m_chamberTile;
}

[Serializable]
public class CPCGChamberInfo
{
	public float m_chance;

	public int m_criticalPathMin;
	public int m_criticalPathMax;
}
