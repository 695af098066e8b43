/*
 * Wraps another camera ball so that its framed center slides linearly from a fixed start point to
 * the wrapped ball's center over a set time, then follows that center.
 */
using UnityEngine;

public class CInterpolatingCameraBall : ICameraBall
{
    private Vector3 m_basePosition;
    private float m_timeToInterpolate;
    private ICameraBall m_childBall;

    private Vector3 m_childCenter;
    private float m_startTime;

    public CInterpolatingCameraBall(ICameraBall p_childBall, Vector3 p_basePosition, float p_time)
    {
        m_childBall = p_childBall;
        m_basePosition = p_basePosition;
        m_timeToInterpolate = p_time;

        m_startTime = Time.time;
    }

    public float GetRadius()
    {
        return m_childBall.GetRadius();
    }

    public Vector3 GetCenter()
    {
        // Example: with 2 s, after 0.5 s the result is 75% base position and 25% of the last child
        // center stored by CalculateCenter.
        float prop = Mathf.Clamp01((Time.time - m_startTime) / m_timeToInterpolate);

        if (prop == 1)
        {
            CalculateCenter();
            return m_childCenter;
        }

        return (1 - prop) * m_basePosition + prop * m_childCenter;
    }

    public void CalculateCenter()
    {
        m_childBall.CalculateCenter();
        m_childCenter = m_childBall.GetCenter();
    }

    public Vector3 GetRawCenter()
    {
        return GetCenter();
    }
}
