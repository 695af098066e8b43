/*
 * Checks that a path exists between each pair of consecutive m_nodes, using the required Seeker.
 * Test resets both flags and starts InternalTest. InternalTest requests each leg, polls every
 * frame until it is done, and stops at the first failure. IsDone turns true after the loop, and
 * IsSuccessful returns the result, flipped when m_inverseReturn is set.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Seeker))]
public class CPathTest : CCriticalComponent
{
	public bool m_inverseReturn;
	public GameObject[] m_nodes;	// Nodes are sequential
	
	// Components
	private Pathfinding.Path m_path;
	private Seeker m_seeker;
	
	// Attributes
	private bool m_done;
	private bool m_successful = true;
	
	// Initialization
	void Awake()
	{
		m_seeker = GetComponent<Seeker>();
	}

	// Test Methods
	public void Test()
	{
		m_successful = true;
		m_done = false;
		StartCoroutine(InternalTest());
	}
	
	// BODY
	private IEnumerator InternalTest()
	{
		// With fewer than two nodes, no path is requested and the test ends at once as successful,
		// or as failed when inverted.
		if (m_nodes.Length >= 2)	// Start/End need at least 2 nodes
		{
			for (int p_i = 1; p_i < m_nodes.Length; p_i++)
			{
				m_path = m_seeker.StartPath(m_nodes[p_i - 1].transform.position, m_nodes[p_i].transform.position);
				if( m_path == null )
				{
					m_successful = false;
					break;
				}
				while (!m_path.IsDone())
				{
					yield return null;
				}
				// A leg fails on a path error or if its last waypoint is more than 4 units from
				// the target node.
				if (m_path.error || (Vector3.Distance(m_path.vectorPath[m_path.vectorPath.Length - 1], m_nodes[p_i].transform.position) > 4))
				{
					m_successful = false;
					break;
				}
			}
		}
		m_done = true;
	}
	
	// GETTERS
	public bool IsDone
	{
		get
		{
			return m_done;
		}
	}
	
	public bool IsSuccessful
	{
		get
		{
			if( m_inverseReturn )
				return !m_successful;
			else
                return m_successful;
		}
	}
}
