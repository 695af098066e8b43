/*
 * Each enabled frame it moves forward by speed times delta time, adds that to the distance
 * travelled, then applies acceleration. On the owner it also sweeps a short ray against
 * m_stopLayers. Passing m_distance, hitting a stop layer, or m_movementProgress returning true
 * raises the matching event and network-destroys the object. Speed and distance go out in a
 * buffered RPC that also re-enables the component. Rotations are synced by sending the resulting
 * forward vector.
 */
using UnityEngine;

/**
 * CStraightLineMovement. \n
 *  Component movement that forces the Gameobject of this Component to `travel` with a specific speed in a straight line.
 */
public class CStraightLineMovement : CCriticalComponent
{

    public bool m_destroyOnRange = true;
    public float m_speed = 10f;
    public float m_distance = 5f;
    public float m_accel = 0f;
    public MovementEnd m_movementProgress = null;
    public LayerMask m_stopLayers = new LayerMask();

    /// <summary>
    /// Protected so subclasses can reset it; the bounce subclass sets it to 0 to restart range.
    /// </summary>
    protected float m_distanceTravelled;
    // Track how far the projectile travelled in the last frame
    protected float m_lastFrameTravelled = 2.5f;

    private bool m_isTravelling;

    public void Update()
    {
        if (!enabled)
            return;

        // Using <= allows one more step when the distance is exactly reached.
        if (m_distanceTravelled <= m_distance)
        {
            Move();
            TestCollision();

            // The optional callback can end the flight early, given distance travelled and the
            // transform.
            if (m_movementProgress != null && m_movementProgress(m_distanceTravelled, transform))
            {
                EventEngine.TriggerEvent(EEvents.STRAIGHT_LINE_MOVE_END, collider);
                DestroyThis();
            }
        }
        else if (m_destroyOnRange)
        {
            if (EventEngine)
            {
                EventEngine.TriggerEvent(EEvents.STRAIGHT_LINE_MOVE_END, collider);
            }
            DestroyThis();
        }
    }

    private void DestroyThis()
    {
        CNetwork.Destroy(gameObject);
    }

    protected void Move()
    {
        float speedFrame = m_speed * Time.deltaTime;
        m_lastFrameTravelled = speedFrame;
        transform.position += speedFrame * transform.forward;

        m_distanceTravelled += speedFrame;

        // Acceleration takes effect on the next frame's step.
        m_speed += m_accel * Time.deltaTime;
    }

    private void TestCollision()
    {
        // Zero or negative movement skips the test, since the ray would have no length.
        if (m_lastFrameTravelled <= 0)
        {
            return;
        }

        if (CNetwork.IsMine(networkView))
        {
            Vector3 facing = transform.forward;
            Vector3 position = transform.position;

            bool collide = false;
            // The ray starts one frame's travel behind and covers two frames' worth. Example:
            // speed 10 and dt 0.05 start 0.5 back with length 1.0. This covers the stretch just
            // crossed, so thin walls are not skipped.
            if (Physics.Raycast(position - facing * m_lastFrameTravelled, facing, 2 * m_lastFrameTravelled, m_stopLayers.value))
            {
                collide = true;
            }

            if (collide)
            {
                if (EventEngine)
                {
                    EventEngine.TriggerEvent(EEvents.STRAIGHT_LINE_WALL_HIT, collider);
                }
                DestroyThis();
            }
        }
    }

    public void ContinueFromOther(CStraightLineMovement other)
    {
        if (other == null)
        {
            return;
        }

        // Copying the distance lets a replacement projectile carry on with the remaining range.
        m_distanceTravelled = other.m_distanceTravelled;
        transform.position = other.transform.position;
        transform.rotation = other.transform.rotation;
    }

    public bool IsTravelling()
    {
        return m_isTravelling;
    }

    public void SetSpeedAndDistance(float p_speed, float p_range)
    {
        // m_isTravelling is set only on the caller; the RPC does not change it.
        m_isTravelling = true;
        CNetwork.Call("RPCSetSpeedAndDistance", this, RPCMode.AllBuffered, p_speed, p_range);
    }


    public void RotateAroundY(float angle)
    {
        transform.RotateAroundLocal(transform.up, angle);
        // Sends the resulting forward vector rather than the angle, so clients match exactly.
        CNetwork.Call("RotateLocal_Y", this, RPCMode.AllBuffered, transform.forward);
    }

    [CriticalRPC]
    protected void RotateLocal_Y(Vector3 forw)
    {
        transform.forward = forw;
    }


    [CriticalRPC]
    protected void RPCSetSpeedAndDistance(float p_speed, float p_range)
    {
        // Re-enables the component so a disabled projectile starts moving when launched.
        enabled = true;
        m_speed = p_speed;
        m_distance = p_range;
    }

    public void SetDistance(float p_distance)
    {
        m_distance = p_distance;
    }

    public void SetDistance(float p_distance, bool p_destroy)
    {
        m_distance = p_distance;
        m_destroyOnRange = p_destroy;
    }

    public void SetSpeed(float p_speed)
    {
        m_speed = p_speed;
    }
}
