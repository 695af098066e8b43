/*
 * Movable target with settable rotation and position plus a Translate step.
 */
using UnityEngine;

public interface IInterpolatorTarget
{
	Quaternion rotation
	{
		get;
		set;
	}

	Vector3 position
	{
		get;
		set;
	}

	void Translate(Vector3 translation);
}
