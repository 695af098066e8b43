/*
 * Anything that yields a Vector3 on request.
 */
using UnityEngine;

public interface IReturnVector3
{
	Vector3 GetVector3();
}
