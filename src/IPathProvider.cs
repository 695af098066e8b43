/*
 * Computes a path between two points and can clear it.
 */
using UnityEngine;

public interface IPathProvider
{
	CPath2 GetPath(Vector3 origin, Vector3 destiny);

	void ClearPath();
}
