/*
 * Receives a target as a Vector3 position.
 */
using UnityEngine;

public interface INeedTarget
{
	void SetTarget(Vector3 pos);
}
