/*
 * Smooths a remotely driven transform from periodic network samples. Feed takes each sample, adds
 * the arrival interval to a rolling average, and works out a movement direction and speed that
 * lead one interval ahead. Tick runs every frame and applies m_extrapolationStrategy and a
 * rotation slerp. It acts only while the last sample is younger than 1.2 times the average
 * interval. The target and clock come in as interfaces, and the short constructor plugs in the
 * Unity transform, Unity time and Network.sendRate.
 */
using UnityEngine;

/// <summary>
/// Reports Unity's frame clock through IClock.
/// </summary>
internal class CUnityClock : IClock
{
    public float time
    {
        get { return Time.time; }
    }

    public float deltaTime
    {
        get { return Time.deltaTime; }
    }
}

/// <summary>
/// Adapts a Unity Transform to IInterpolatorTarget; Translate works in world space.
/// </summary>
internal class CNetInterpolatorTransformTarget : IInterpolatorTarget
{
    Transform m_transform;

    public CNetInterpolatorTransformTarget(Transform t)
    {
        m_transform = t;
    }

    public void Translate(Vector3 translation)
    {
        m_transform.Translate(translation, Space.World);
    }

    public Quaternion rotation
    {
        get
        {
            return m_transform.rotation;
        }

        set
        {
            m_transform.rotation = value;
        }
    }
    public Vector3 position
    {
        get
        {
            return m_transform.position;
        }

        set
        {
            m_transform.position = value;
        }
    }
}

public class CNetInterpolator
{
    Vector3 m_targetPos;
    Vector3 m_moveDir = Vector3.zero;
    Vector3 m_lastPos;
    Vector3 m_lastReceivedPos;
    Quaternion m_currentRotation;
    Quaternion m_lastRotation;

    IInterpolatorTarget transform;

    float m_maxDist;

    bool m_rotationOnly;
    float m_moveSpeed;
    float m_lastPackage;
    int m_packs;

    RollingAverage m_rollingAverage;

    IClock m_clock;

    float m_sendRate;

    public CNetInterpolator(IInterpolatorTarget t, float maxDist, bool rotationOnly, IClock clock, float sendRate)
    {
        transform = t;
        m_maxDist = maxDist;
        m_rotationOnly = rotationOnly;
        m_clock = clock;
        m_targetPos = m_lastReceivedPos = transform.position;
        // Starting one second in the past keeps the first interval above zero; the first Feed
        // still takes the m_packs == 1 branch.
        m_lastPackage = m_clock.time - 1f;
        m_lastRotation = m_currentRotation = transform.rotation;

        m_sendRate = sendRate;

        // Arrival intervals go into a 15-slot ring, so old timings drop out as new ones arrive.
        m_rollingAverage = new RollingAverage(15);

        // Replaces the field initializer's no-op action, so Tick extrapolates from the first
        // moving sample.
        m_extrapolationStrategy = new System.Action<float>(Extrapolate);
    }

    public CNetInterpolator(Transform t, float maxDist, bool rotationOnly) : this(new CNetInterpolatorTransformTarget(t), maxDist, rotationOnly, new CUnityClock(), Network.sendRate) { }

    /// <summary>
    /// Sets the position from m_lastPos, the position at the last Feed, rather than adding per
    /// frame, so repeated ticks don't compound. Example: m_lastPos (0,0,0), direction (1,0,0),
    /// speed 2, 0.25 s gives (0.5,0,0).
    /// </summary>
    void Extrapolate(float deltaTime)
    {
        if (!m_rotationOnly && m_moveDir != Vector3.zero && m_moveSpeed != 0)
        {
            transform.position = m_lastPos + m_moveDir * deltaTime * m_moveSpeed;
        }
    }

    public void Tick()
    {
        //dont do anything if never received any 
        if (m_packs == 0)
        {
            return;
        }
        float timeSinceLastPackage = m_clock.time - m_lastPackage;
        // With an average of 0.1 s the window is 0.12 s; after that the object stays put until the
        // next Feed.
        float sendTime = m_rollingAverage.GetAverage() * 1.2f;
        if (timeSinceLastPackage < sendTime)
        {
            m_extrapolationStrategy(timeSinceLastPackage);
            // Uses the configured send rate, not the measured average, so the blend is full after
            // one nominal interval.
            transform.rotation = Quaternion.Slerp(m_lastRotation, m_currentRotation, m_sendRate * timeSinceLastPackage);
        }
    }

    public void Feed(Vector3 networkPosition, Quaternion localRot)
    {
        m_packs++;

        float timeSinceLastMessage = m_clock.time - m_lastPackage;
        m_lastPackage = m_clock.time;

        // On the first sample, or a second one in the same frame, the object jumps to it. The
        // average is then seeded with the nominal interval, for example 1/15 ≈ 0.067 s.
        if (m_packs == 1 || timeSinceLastMessage == 0)
        {
            m_moveSpeed = 0;
            transform.position = networkPosition;
            transform.rotation = localRot;

            //add some default 
            m_rollingAverage.FeedValue(1f/m_sendRate);
        }
        else
        {
            m_rollingAverage.FeedValue(timeSinceLastMessage);
            if (!m_rotationOnly)
            {
                m_lastPos = transform.position;
                Vector3 lastDist = networkPosition - m_lastReceivedPos;

                // Adds the last sample-to-sample step to the remaining gap so the object aims at
                // the predicted next sample. Example: at (1.8,0,0), previous sample (1,0,0), new
                // (2,0,0) gives (1.2,0,0). At an average of 0.1 s that is a speed of 12, reaching
                // (3,0,0) after 0.1 s.
                m_moveDir = networkPosition - transform.position+lastDist;

                float dist = m_moveDir.magnitude;
                m_moveDir.Normalize();
                m_moveSpeed = dist / m_rollingAverage.GetAverage();

                //Snapping
                if (dist > m_maxDist)
                {
                    //it's been moved more than it should have, snap it
                    transform.position = networkPosition;
                    // A zero speed makes Extrapolate leave the snapped position alone.
                    m_moveSpeed = 0;
                }
            }
        }

        m_lastReceivedPos = networkPosition;
        // The next slerp starts from the rotation now on screen, not the previous target.
        m_lastRotation = transform.rotation;
        m_currentRotation = localRot;
    }

    /// <summary>
    /// Same steps as Feed, but it also stores m_targetPos and reinstalls Extrapolate on each moving
    /// sample.
    /// </summary>
    public void Feed2(Vector3 networkPosition, Quaternion localRot)
    {
        m_packs++;

        float timeSinceLastMessage = m_clock.time - m_lastPackage;
        m_lastPackage = m_clock.time;

        if (m_packs == 1 || timeSinceLastMessage == 0)
        {
            m_moveSpeed = 0;
            transform.position = networkPosition;
            transform.rotation = localRot;

            //add some default 
            m_rollingAverage.FeedValue(1 / m_sendRate);
        }
        else
        {
            m_rollingAverage.FeedValue(timeSinceLastMessage);
            if (!m_rotationOnly)
            {
                m_targetPos = networkPosition;
                m_lastPos = transform.position;
                m_extrapolationStrategy = new System.Action<float>(Extrapolate);
                Vector3 lastDist = networkPosition - m_lastReceivedPos;

                m_moveDir = networkPosition - transform.position + lastDist;

                float dist = m_moveDir.magnitude;
                m_moveDir.Normalize();
                m_moveSpeed = dist / m_rollingAverage.GetAverage();

                //Snapping
                float maxSpeed = dist;

                if (maxSpeed > m_maxDist)
                {
                    //it's been moved more than it should have, snap it
                    transform.position = networkPosition;
                    m_moveSpeed = 0;
                }
            }
        }

        m_lastReceivedPos = networkPosition;
        m_lastRotation = transform.rotation;
        m_currentRotation = localRot;
    }

    /// <summary>
    /// This initializer runs before the constructor body, which then replaces it with Extrapolate.
    /// </summary>
    private System.Action<float> m_extrapolationStrategy = new System.Action<float>((float deltaTime) => { });
}

/// <summary>
/// Fixed-size ring buffer of floats; m_firstIndex marks the oldest slot and m_lastIndex the newest
/// written.
/// </summary>
public class RollingAverage
{
    float[] m_values;
    int m_firstIndex;
    int m_lastIndex;
    bool m_firstFeed = true;

    float m_cachedAverage;
    public RollingAverage(int p_entries)
    {
        m_values = new float[p_entries];
        
        m_firstIndex = 0;
        m_lastIndex = 0;
    }

    public float GetAverage()
    {
        float aux = 0;
        int sum = 0;
        // Walks from the first index to the last, wrapping with the modulo; returns 0 when no slot
        // is visited, as on an empty buffer.
        for (int i = m_firstIndex; i != m_lastIndex; i = (i + 1) % m_values.Length)
        {
            aux += m_values[i];
            sum += 1;
        }
        if (sum == 0)
        {
            return 0;
        }
        m_cachedAverage = (aux / sum);
        return m_cachedAverage;
    }

    public void FeedValue(float p_value)
    {
        if (m_firstFeed)
        {
            // The first value always goes into slot 0 with both indices there.
            m_lastIndex = 0;
            m_firstIndex = 0;
            m_values[0] = p_value;
            m_firstFeed = false;
        }
        else
        {
            m_lastIndex = (m_lastIndex + 1) % m_values.Length;
            if (m_lastIndex == m_firstIndex)
            {
                // When the write index catches up with the start, the start moves one slot,
                // dropping the oldest value.
                m_firstIndex = (m_firstIndex + 1) % m_values.Length;
            }
            m_values[m_lastIndex] = p_value;
        }
    }
}
