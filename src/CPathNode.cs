/*
 * A child marker of a CPath that holds its time on the curve and its sort index. It draws a sphere
 * using the parent path's color and size, and draws nothing until SetPath has given it a parent.
 */
using UnityEngine;

public class CPathNode : MonoBehaviour 
{
	#region private variables
	private CPath m_parentPath;
	#endregion
	#region public variables
	public float m_time;
	[HideInInspector]
	public int m_index;
	#endregion

	#region unity functions
	private void OnDrawGizmos()
	{
		if(m_parentPath == null)
		{
			return;
		}

		Gizmos.color = m_parentPath.m_lineColor;
		Gizmos.DrawWireSphere(transform.position,m_parentPath.m_gizmoSize);
	}
	#endregion
	#region public funcions
	public void SetPath(CPath p_parent)
	{
		m_parentPath = p_parent;
	}

	public CPath GetPath()
	{
		return m_parentPath;
	}
	#endregion
}
