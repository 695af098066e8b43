/*
 * Lazily created singleton holding an ordered list of waypoints and a cursor to the next one.
 * PushWaypoint appends to the list, with a default check distance of 40. Advance moves the cursor
 * forward and returns whether it still points at a waypoint.
 */
using System.Collections.Generic;
using UnityEngine;

public class CWaypointManager : CCriticalComponent
{
	private static CWaypointManager s_instance;

	private int m_nextWayPoint;

	private List<CWayPoint> m_wayPoints = new List<CWayPoint>();

	public static CWaypointManager GetInstance()
	{
		if (s_instance == null)
		{
			GameObject gameObject = new GameObject("WaypointManager");
			s_instance = gameObject.AddComponent<CWaypointManager>();
		}
		return s_instance;
	}

	public void PushWaypoint(IReturnVector3 arg)
	{
		PushWaypoint(arg, 40f);
	}

	public void PushWaypoint(IReturnVector3 arg, float checkDist)
	{
		m_wayPoints.Add(new CWayPoint(arg, checkDist));
	}

	public bool HasNextWayPoint()
	{
		return m_nextWayPoint < m_wayPoints.Count;
	}

	public CWayPoint GetNextWaypoint()
	{
		if (HasNextWayPoint())
		{
			return m_wayPoints[m_nextWayPoint];
		}
		// Past the end, the last waypoint keeps being returned; e.g. with 3 pushed and the cursor
		// at 5, index 2 is returned. Only an empty list throws.
		if (m_wayPoints.Count > 0)
		{
			return m_wayPoints[m_wayPoints.Count - 1];
		}
		throw new UnityException("There is no waypoints");
	}

	public bool Advance()
	{
		m_nextWayPoint++;
		return HasNextWayPoint();
	}
}
