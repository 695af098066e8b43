/*
 * Exposes a radius, a center, a raw center and a CalculateCenter step.
 */
using UnityEngine;

public interface ICameraBall
{
	float GetRadius();

	void CalculateCenter();

	Vector3 GetCenter();

	Vector3 GetRawCenter();
}
