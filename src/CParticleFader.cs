/*
 * Fades a legacy particle emitter out over m_time seconds in m_smoothness steps, shrinking size,
 * emission and energy, and sets the animator to autodestruct.
 */
using UnityEngine;
using System.Collections;

public class CParticleFader : MonoBehaviour {
    public bool m_destroyOnEnd = true;
    public int m_smoothness = 5;
    public float m_time = 0.5f;

    public void Activate() {
        StartCoroutine(FadeParticlesOut());
        GetComponent<ParticleAnimator>().autodestruct = true;
    }

    IEnumerator FadeParticlesOut() {
        ParticleEmitter emmiter = GetComponent<ParticleEmitter>();

        for (int i = 0; i < m_smoothness; i++) {
            // Each step removes 1/m_smoothness of the current value, so the decay is geometric.
            // With 5 steps, a size of 1 goes 0.8, 0.64, 0.51, 0.41, 0.33, and the final assignment
            // then zeroes it.
            emmiter.minSize -= emmiter.minSize / m_smoothness;
            emmiter.maxSize -= emmiter.maxSize / m_smoothness;
            emmiter.minEmission -= emmiter.minEmission / m_smoothness;
            emmiter.maxEmission -= emmiter.maxEmission / m_smoothness;
            emmiter.minEnergy -= emmiter.minEnergy / m_smoothness;
            emmiter.maxEnergy -= emmiter.maxEnergy / m_smoothness;

            // Each step waits m_time / m_smoothness, e.g. 0.5 / 5 = 0.1 s.
            yield return new WaitForSeconds(m_time / m_smoothness);
        }

        emmiter.minEnergy = emmiter.minEmission = emmiter.minSize = emmiter.maxEnergy = emmiter.maxEmission = emmiter.maxSize = 0;
    }
}
