/*
 * Marks the start of a camera animation zone: it caches the vector to its registered end trigger
 * and projects positions onto that start-to-end line. In clip mode it samples three per-axis
 * curves at the latest projection. CalculateProjection must run before GetLastProjection or
 * GetAnimationPos, which read the value it caches.
 */
using UnityEngine;

public class CCameraAnimationStartTrigger : MonoBehaviour
{
    public CCameraAnimationEndTrigger   m_endTrigger;
    public ECameraAnimationType m_animationType;
    public Vector3              m_startToEnd;

    //  Animation
    public AnimationClip    m_animationClip;
    public int              m_selectedCurveIndex;
    public AnimationCurve   m_animationCurveX;
    public AnimationCurve   m_animationCurveY;
    public AnimationCurve   m_animationCurveZ;

    //  Lateral
    public Vector3  m_startingDirection;
    public Vector3  m_finishingDirection;

    //  Path
    public CPath    m_path;

    private float   m_lastProjection;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetEndTrigger(CCameraAnimationEndTrigger p_endTrigger)
    {
        m_endTrigger = p_endTrigger;
        // Cached once at registration, so moving either trigger afterwards does not update it.
        m_startToEnd = p_endTrigger.transform.position - transform.position;
    }

    public float CalculateProjection(Vector3 p_pos)
    {
        // Fraction of the way along the start-to-end line: start at origin, end at (10,0,0) and
        // position (5,3,0) give 50/100 = 0.5; 0 is the start, 1 the end.
        m_lastProjection = Vector3.Dot(m_startToEnd, p_pos - transform.position) / m_startToEnd.sqrMagnitude;
        return m_lastProjection;
    }

    public float GetLastProjection()
    {
        return m_lastProjection;
    }

    public Vector3 GetAnimationPos()
    {
        switch (m_animationType)
        {
            case ECameraAnimationType.PATH_BASED:
                break;
            case ECameraAnimationType.CLIP_BASED:
                {
                    // Scales the fraction to the clip's time range, so 0.5 on a 2-second clip
                    // samples each curve at 1.
                    float projection = m_lastProjection * m_animationClip.length;
                    return new Vector3(
                        m_animationCurveX.Evaluate(projection),
                        m_animationCurveY.Evaluate(projection),
                        m_animationCurveZ.Evaluate(projection));
                }
        }

        // PATH_BASED and any other type reach here and get the zero vector.
        return new Vector3(0, 0, 0);
    }
}
