/*
 * Serves paths from the attached Seeker through one shared CPath2, which PathComplete fills in or
 * drops once the search ends. A new request is skipped while the seeker is busy if both origin and
 * destination are within one unit of the last request's.
 */
using UnityEngine;
using Pathfinding;

[RequireComponent(typeof(Seeker))]
public class CPathEngine : CCriticalComponent, IPathProvider
{

	#region public stuff
	public CPath2 GetPath(Vector3 origin, Vector3 destiny) {
		if (m_currentCalculatingPath == null) {
			m_currentCalculatingPath = new CPath2();
		}

		if (!m_seeker.IsDone()) {
			// A squared distance under 1 means the points are under one unit apart.
			if ((m_lastDestiny - destiny).sqrMagnitude < 1f) {
				if ((m_lastOrigin - origin).sqrMagnitude < 1f) {
					return m_currentCalculatingPath;
				}
			}
		}

		m_lastDestiny = destiny;
		m_lastOrigin = origin;

		m_seeker.StartPath(origin, destiny, PathComplete);

		return m_currentCalculatingPath;
	}

	/// <summary>
	/// Until the next GetPath creates a fresh CPath2, completions find null and are ignored.
	/// </summary>
	public void ClearPath() {
		m_currentCalculatingPath = null;
	}
	public void PathComplete(Pathfinding.Path p) {
		if (p.error) {
			if (m_currentCalculatingPath != null) {
				m_currentCalculatingPath.Dropp();
			}
			Debug.LogError("Error no path: " + p.errorLog);
			return;
		}
		// Restart clears the dropped flag, so it is reached only by paths without an error.
		if (m_currentCalculatingPath != null) {
			m_currentCalculatingPath.Restart();
			m_currentCalculatingPath.SetPath(p);
		}
	}
	void PathError() {
		Debug.Log("Deu merda no path: " + Time.time + " " + gameObject.name + " " + Application.loadedLevelName);

		if (m_currentCalculatingPath != null) {
		}
	}

	/// <summary>
	/// Returns 0 when there is no current path.
	/// </summary>
	public float LastPathLength() {
		if (m_currentCalculatingPath != null) {
			return m_currentCalculatingPath.PathLength();
		}
		return 0;
	}

	#endregion


	#region private stuff

	CPath2 m_currentCalculatingPath;
	Seeker m_seeker;

	Vector3 m_lastDestiny = Vector3.zero;
	Vector3 m_lastOrigin = Vector3.zero;
	void Awake() {
		m_seeker = GetComponent<Seeker>();
	}
	#endregion
}
