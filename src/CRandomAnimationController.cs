/*
 * On the owning peer, waits a random idle time, plays one animation chosen at random with weights
 * from Chance, and then schedules the next one after another random idle plus what is left of the
 * played animation. Start normalises the chances in place, so GetOne can treat them as a
 * cumulative distribution.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Guarantees the engine that Start fetches with GetComponent is present.
/// </summary>
[RequireComponent(typeof(CBaseAnimationEngine2))]
public class CRandomAnimationController : CCriticalComponent {

    [SerializeField]
    CAnimationChance[] m_animations;
    CBaseAnimationEngine2 m_animationEngine;
    public bool m_ownerOnly = true;
    public float m_minTimeIdlying = 2f;
    public float m_maxTimeIdlying = 5f;

	void Start () {
        // A non-owner, or an empty list, removes the component so no animation is ever scheduled.
        if (!CNetwork.IsMine(this) || m_animations.Length == 0) {
            Destroy(this);
            return;
        }
        m_animationEngine = GetComponent<CBaseAnimationEngine2>();
        
        //make sure we have proper probability
        float probablitySum = 0f;
        for(int i = 0; i < m_animations.Length; i++) {
            probablitySum += m_animations[i].Chance;
        }

        for (int i = 0; i < m_animations.Length; i++) {
            // Divides by the total so the chances sum to 1, e.g. 1 and 3 become 0.25 and 0.75.
            m_animations[i].Chance /= probablitySum;
        }

        StartCoroutine(WaitForNext(UnityEngine.Random.Range(m_minTimeIdlying, m_maxTimeIdlying)));
    }

    private CAnimationChance GetOne() {
        float probablitySum = 0f;
        float rndSample = UnityEngine.Random.value;

        // With chances 0.25 and 0.75, a sample of 0.6 passes 0.25 and first reaches 1.0 at the
        // second entry.
        for(int i = 0; i < m_animations.Length; i++) {
            probablitySum += m_animations[i].Chance;
            if(probablitySum >= rndSample) {
                return m_animations[i];
            }
        }

        // Reached only when rounding leaves the running total just below the sample, and falls
        // back to the last entry.
        return m_animations[m_animations.Length - 1];
    }

    private IEnumerator WaitForNext(float time) {
        yield return new WaitForSeconds(time);
        CAnimationChance anime = GetOne();
        CAnimationData2 anim = m_animationEngine.GetAnimation(anime.Animation);
        anim.Play();
        // Each run starts the next before it ends, so one chain of waits keeps going for the life
        // of the component.
        StartCoroutine(WaitForNext(UnityEngine.Random.Range(m_minTimeIdlying, m_maxTimeIdlying) + anim.GetTimeLeft()));
    }
}

[Serializable]
class CAnimationChance {
    [SerializeField]
    string m_animation;
    [SerializeField]
    float m_chance;

    /// <summary>
    /// Read by WaitForNext to look up the clip in the animation engine.
    /// </summary>
    public string Animation {
        get {
            return m_animation;
        }
        set {
            m_animation = value;
        }
    }

    /// <summary>
    /// Written by Start while normalising, so values set in the inspector are relative weights, not
    /// probabilities.
    /// </summary>
    public float Chance {
        get {
            return m_chance;
        }
        set {
            m_chance = value;
        }
    }
}
