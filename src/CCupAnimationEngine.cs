/*
 * Drives two cup animations from speed over max speed. The ratio, passed through
 * m_axesUpProgression, sets the "axesUp" normalized time each frame, and crossing 0.2 plays or
 * stops "rotationLoop". m_up keeps the last side of that threshold, so Play and Stop run only on
 * the frame it changes.
 */
using UnityEngine;

public class CCupAnimationEngine : CBaseAnimationEngine2
{
    CCupActor m_cupActor;
    bool m_up = false;
    public AnimationCurve m_axesUpProgression = AnimationCurve.Linear(0, 0, 1, 1);

    protected override void OnStart()
    {
        m_cupActor = (CCupActor)Actor;
    }

    protected override void Update()
    {
        float progression = m_cupActor.GetSpeed().magnitude / m_cupActor.GetMaxSpeed();
        if (progression > 0)
        {
            GetAnimation("axesUp").SetNormalizedTime(m_axesUpProgression.Evaluate(progression));
        }
        else
        {
            GetAnimation("axesUp").SetBlendWeight(0);
        }


        bool should_up = (progression > 0.2f);

        if (should_up == m_up)
        {
            return;
        }

        if (should_up)
        {
            GetAnimation("rotationLoop").Play();
            GetAnimation("axesUp").SetBlendWeight(1);
        }
        else
        {
            GetAnimation("rotationLoop").Stop();
        }
        m_up = should_up;
    }
}
