using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds sphere count, radius range and colours, but its OnDrawGizmos body is empty.
/// </summary>
public class CRadiusTest : MonoBehaviour 
{
	public List<Color> m_colors;
	public int m_spheres = 10;
	public float m_minRadius = 2;
	public float m_maxRadius = 22;

	void OnDrawGizmos()
	{
	}	
}
