/*
 * Animates a scrolling, glowing material on this object's renderer and fades it in or out. Each
 * frame it scrolls two noise texture layers by velocities read from animation curves at the
 * current game time, and sets one main and three detail glow strengths from their own curves.
 * FadeIn and FadeOut restart one coroutine that ramps the material's _Cutoff between 0 and 1 over
 * the given duration.
 */
using UnityEngine;
using System.Collections;

public class CKillDoorMaterialController : MonoBehaviour {
    public AnimationCurve m_Speed1X;
    public AnimationCurve m_Speed1Y;

    public AnimationCurve m_Speed2X;
    public AnimationCurve m_Speed2Y;

    public AnimationCurve m_glowRamp;
    public AnimationCurve m_detailGlowRamp1;
    public AnimationCurve m_detailGlowRamp2;
    public AnimationCurve m_detailGlowRamp3;

    string m_texture1 = "_Noise";
    string m_texture2 = "_Noise2";

    /// <summary>
    /// Bundles the fade duration with its direction, +1 for in and -1 for out, because the string
    /// form of StartCoroutine passes only a single argument.
    /// </summary>
    class InOutValues {
        public float m_time;
        public float m_inout;

        public InOutValues(float time, float inout) {
            m_time = time;
            m_inout = inout;
        }
    }
	// Use this for initialization
	void Start () {
	
	}

    void Update() {
        float time = Time.time;

        Vector2 speed = new Vector2(m_Speed1X.Evaluate(time), m_Speed1Y.Evaluate(time));
        // The first layer's offset must be computed here, before speed is overwritten with the
        // second pair of curves, since one vector serves both layers.
        Vector2 offset = renderer.material.GetTextureOffset(m_texture1) + speed * Time.deltaTime;

        speed.x = m_Speed2X.Evaluate(time);
        speed.y = m_Speed2Y.Evaluate(time);


        renderer.material.SetTextureOffset(m_texture1, offset);
        offset = renderer.material.GetTextureOffset(m_texture2) + speed * Time.deltaTime;
        renderer.material.SetTextureOffset(m_texture2, offset);
        renderer.material.SetFloat("_GlowStrength", m_glowRamp.Evaluate(Time.time));
        renderer.material.SetFloat("_DetailGlowStrength1", m_detailGlowRamp1.Evaluate(Time.time));
        renderer.material.SetFloat("_DetailGlowStrength2", m_detailGlowRamp2.Evaluate(Time.time));
        renderer.material.SetFloat("_DetailGlowStrength3", m_detailGlowRamp3.Evaluate(Time.time));
    }

    public void FadeIn(float speed) {
        // Stopping by name works because both fade methods start the routine by that same string,
        // so a new fade replaces a running one instead of both writing _Cutoff.
        StopCoroutine("FadeRoutine");
        StartCoroutine("FadeRoutine", new InOutValues(speed, 1f));
    }

    public void FadeOut(float speed) {
        StopCoroutine("FadeRoutine");
        StartCoroutine("FadeRoutine", new InOutValues(speed, -1f));
    }

    public IEnumerator FadeRoutine(object data) {
        InOutValues inout = (InOutValues)data;
        float cut = inout.m_inout < 0f ? 1f : 0f;
        // The rate per second is the inverse of the duration, e.g. speed 2 gives 0.5, so _Cutoff
        // crosses the whole 0 to 1 range in about two seconds; fading in starts from 0, fading out
        // from 1.
        float cutVal = 1f / inout.m_time;
        renderer.material.SetFloat("_Cutoff", cut);

        for (; ; ) {
            cut += Time.deltaTime * cutVal * inout.m_inout;

            // An overshoot is clamped to the end value before the loop ends, so the routine
            // finishes on exactly 0 or 1.
            if (cut < 0f) {
                renderer.material.SetFloat("_Cutoff", 0f);
                break;
            }
            if (cut > 1f) {
                renderer.material.SetFloat("_Cutoff", 1f);
                break;
            }

            renderer.material.SetFloat("_Cutoff", cut);

            yield return null;
        }
    }
}
