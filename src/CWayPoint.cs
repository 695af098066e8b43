/*
 * Pairs a position source with a check distance. GetPoint asks the source through the explicit
 * interface method on every call, so a moving source gives a moving point.
 */
using UnityEngine;

public class CWayPoint : IReturnVector3
{
	private IReturnVector3 m_returnVector;

	private float m_checkDistance;

	Vector3 IReturnVector3.GetVector3()
	{
		return m_returnVector.GetVector3();
	}

	public float GetCheckDistance()
	{
		return m_checkDistance;
	}

	public Vector3 GetPoint()
	{
		return ((IReturnVector3)this).GetVector3();
	}

	public CWayPoint(IReturnVector3 other, float checkDistance)
	{
		m_returnVector = other;
		m_checkDistance = checkDistance;
	}
}
