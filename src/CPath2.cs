/*
 * Wraps a Pathfinding path with valid and dropped flags, a cached length, and helpers that steer
 * an agent toward the next waypoint.
 */
using Pathfinding;
using UnityEngine;

public class CPath2 {


	#region public stuff

	public bool IsValid() {
		// Valid means a path was set and it has not been dropped.
		return m_isValid && !IsDropped();
	}

	public bool IsDropped() {
		return m_dropped;
	}

	public void Dropp() {
		m_dropped = true;
	}

	public void SetPath(Pathfinding.Path path) {
		m_p = path;
		m_isValid = true;
		m_dirt = true;
	}

	public float PathLength() {
		if (m_p == null) {
			return 0;
		}
		
		// The length is recomputed only after SetPath: points (0,0,0), (3,0,0) and (3,0,4) give 3
		// + 4 = 7.
		if (m_dirt) {
			m_pathSize = 0;
			int n = m_p.vectorPath.Length;
			for (int i = 0; i < n; i++) {

				if (i + 1 < n) {
					m_pathSize += Vector3.Distance(m_p.vectorPath[i],
													m_p.vectorPath[i + 1]);
				}
			}
			m_dirt = false;
		}
		return m_pathSize;
	}

	public Vector3 GetNextWayPoint(Vector3 me) {
		if (m_p == null) {
			return me;
		}
		Vector3[] vectorPath = m_p.vectorPath;
		if (vectorPath == null) {
			return me;
		}
		int count = vectorPath.Length;
		if (count == 0) {
			return me;
		}
		// Finds the nearest waypoint and returns the one after it, or the nearest itself at the
		// end of the path.
		int clothestIndex = -1;
		float sqrDistance = -1;
		for (int i = 0; i < count; i++) {
			float iSqrDistance = (me - vectorPath[i]).sqrMagnitude;
			if (clothestIndex == -1 || iSqrDistance < sqrDistance) {
				clothestIndex = i;
				sqrDistance = iSqrDistance;
			}
		}

		return (count > clothestIndex + 1) ? vectorPath[clothestIndex + 1] : vectorPath[clothestIndex];
	}

	public Vector3 GetInPathDirection(Vector3 me) {
		if (m_p == null) {
			return Vector3.zero;
		}

		Vector3 wayPoint = GetNextWayPoint(me);

		Vector3 directionOfMovement = wayPoint - me;
		// Flattened to the horizontal plane; a zero difference stays zero.
		directionOfMovement.y = 0f;



		return directionOfMovement.normalized;
	}

	public void Restart() {
		m_isValid = false;
		m_dropped = false;
		m_p = null;
	}

	#endregion


	#region private stuff

	bool m_isValid = false;
	bool m_dropped = false;
	float m_pathSize = 0;
	Pathfinding.Path m_p;
	bool m_dirt = true;

	#endregion
}
