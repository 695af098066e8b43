/*
 * Scale set per axis or uniformly, and read back as a Vector2.
 */
using UnityEngine;

public interface IScalable
{
	void SetScale(Vector2 scale);

	void SetScale(float scale);

	Vector2 GetScale();
}
