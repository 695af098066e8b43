/*
 * Receives a target as a GameObject rather than a position.
 */
using UnityEngine;

public interface INeedTargetObject
{
	void SetTarget(GameObject go);
}
