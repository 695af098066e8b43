/*
 * Moves a projectile forward at m_speed while turning alternately left and right, so its path
 * zigzags. The owner also stops at obstacles and destroys the object once it is past m_distance;
 * other peers only run the movement and turns. Speed and range are set on every peer through a
 * buffered network call.
 */
using UnityEngine;

public class CZigZagLinearMovement : CCriticalComponent
{
    public float m_speed = 10.0f;
    public float m_distance = 5.0f;

    public bool m_destroyOnRange = true;
    public float m_stopAngle;
    public LayerMask m_stopLayers;

    public float m_zigZagDistance;
    public float m_zigZagAngle;
    int m_sign = 1;
    int m_lastTurn = 1;
    bool m_firstTurn = true;

    float m_distanceTravelled = 0.0f;

    /// <summary>
    /// The random start sign picks the first turn side; the half-angle turn leaves the object
    /// angled half a zigzag off its spawn heading. Online the side is drawn from the view id, which
    /// every peer shares, so each copy zigzags to the same side as the owner's.
    /// </summary>
    void Start()
    {
        if(CNetwork.IsConnected() ? new System.Random(networkView.viewID.GetHashCode()).Next(2) == 0 : Random.value > 0.5f)
        {
            m_sign = -1;
        }
        ZigZag(m_zigZagAngle / 2);
    }

    public void Update()
    {
        if (CNetwork.IsMine(this))
        {
            if (m_distanceTravelled <= m_distance)
            {
                // Distance is accumulated per frame, so the range check at the top uses the
                // distance travelled before this step.
                Vector3 toMove = m_speed * Time.deltaTime * transform.forward;
                transform.position += toMove;
                m_distanceTravelled += toMove.magnitude;
                if (m_firstTurn)
                {
                    if (m_distanceTravelled >= m_zigZagDistance / 2)
                    {
                        ZigZag(m_zigZagAngle);
                        m_firstTurn = false;
                    }
                }
                else
                {
                    // The turn index is ceil((d − zigzag/2) / zigzag). With a zigzag distance of 4
                    // it stays 1 up to 6, becomes 2 after 6 and 3 after 10, so after the first
                    // turn at 2 the turns fall every 4 units.
                    if (m_lastTurn != Mathf.CeilToInt((m_distanceTravelled - m_zigZagDistance / 2) / m_zigZagDistance))
                    {
                        m_lastTurn = Mathf.CeilToInt((m_distanceTravelled - m_zigZagDistance / 2) / m_zigZagDistance);
                        ZigZag(m_zigZagAngle);
                    }
                }

                RaycastHit hit;
                // Looks 1.5 units ahead on the stop layers; a zero point means nothing was hit.
                Physics.Raycast(transform.position, transform.forward, out hit, 1.5f, m_stopLayers.value);
                if (hit.point != Vector3.zero && Vector3.Angle(transform.forward, hit.point - transform.position) < m_stopAngle)
                {
                    // Pushing the distance past m_distance makes the next frame take the end
                    // branch.
                    m_distanceTravelled = m_distance + 10.0f;
                }
            }
            else if (m_destroyOnRange)
            {
                CNetwork.Destroy(gameObject);
            } 
        }
        else
        {
            Vector3 toMove = m_speed * Time.deltaTime * transform.forward;
            transform.position += toMove;
            m_distanceTravelled += toMove.magnitude;
            if (m_firstTurn)
            {
                if (m_distanceTravelled >= m_zigZagDistance / 2)
                {
                    // This branch turns by the full angle at the first turn, matching the owner
                    // branch, so the two sides keep the same heading afterwards.
                    ZigZag(m_zigZagAngle);
                    m_firstTurn = false;
                }
            }
            else
            {
                if (m_lastTurn != Mathf.CeilToInt((m_distanceTravelled - m_zigZagDistance / 2) / m_zigZagDistance))
                {
                    m_lastTurn = Mathf.CeilToInt((m_distanceTravelled - m_zigZagDistance / 2) / m_zigZagDistance);
                    ZigZag(m_zigZagAngle);
                }
            }
        }
    }

    public void ContinueFromOther(CZigZagLinearMovement other)
    {
        // Only distance and pose are copied; the sign and turn counters keep their own values.
        m_distanceTravelled = other.m_distanceTravelled;
        transform.position = other.transform.position;
        transform.rotation = other.transform.rotation;
    }

    public bool IsTravelling()
    {
        return m_distanceTravelled <= m_distance;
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

    public void SetSpeedAndDistance(float p_speed, float p_range)
    {
        // The fields change only when the RPC runs, requested with RPCMode.AllBuffered so that
        // peers joining later receive it too.
        CNetwork.Call("RPCSetSpeedAndDistance", this, RPCMode.AllBuffered, p_speed, p_range);
    }

    [CriticalRPC]
    protected void RPCSetSpeedAndDistance(float p_speed, float p_range)
    {
        m_speed = p_speed;
        m_distance = p_range;
    }

    void ZigZag(float angle)
    {
        // The sign flips before each turn, so consecutive calls rotate opposite ways.
        m_sign *= -1;
        transform.RotateAround(transform.up, angle * m_sign);
    }
}
