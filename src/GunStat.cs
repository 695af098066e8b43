/*
 * Serializable pair of Transform references named for spawn and rotation.
 */
using System;
using UnityEngine;

[Serializable]
public struct GunStat
{
	public Transform m_spawn;

	public Transform m_rotation;
}
