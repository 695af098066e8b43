/*
 * Scrolls two noise texture layers on this object's material each frame, at velocities taken from
 * animation curves at the current game time, and sets its glow strength from a curve. FadeIn and
 * FadeOut restart a single coroutine that moves _Cutoff from 0 up to 1 or from 1 down to 0 over
 * the given duration.
 */
using UnityEngine;
using System.Collections;

public class CShieldMaterialController : MonoBehaviour {
    public AnimationCurve m_Speed1X;
    public AnimationCurve m_Speed1Y;

    public AnimationCurve m_Speed2X;
    public AnimationCurve m_Speed2Y;

    public AnimationCurve m_glowRamp;

    string m_texture1 = "_Noise";
    string m_texture2 = "_Noise2";

    /// <summary>
    /// Carries the duration and a direction sign through the single object argument of the string
    /// form of StartCoroutine.
    /// </summary>
    class InOutValues {
        public float m_time;
        public float m_inout;

        public InOutValues(float time, float inout) {
            m_time = time;
            m_inout = inout;
        }
    }

	void Update () {
        float time = Time.time;

        Vector2 speed = new Vector2(m_Speed1X.Evaluate(time), m_Speed1Y.Evaluate(time));
        // The vector speed is reused for the second layer, so this offset has to be taken before
        // it is overwritten.
        Vector2 offset = renderer.material.GetTextureOffset(m_texture1) + speed * Time.deltaTime;

        speed.x = m_Speed2X.Evaluate(time);
        speed.y = m_Speed2Y.Evaluate(time);
        

        renderer.material.SetTextureOffset(m_texture1, offset);
        offset = renderer.material.GetTextureOffset(m_texture2) + speed * Time.deltaTime;
        renderer.material.SetTextureOffset(m_texture2, offset);
        renderer.material.SetFloat("_GlowStrength", m_glowRamp.Evaluate(Time.time));
	}

    public void FadeIn(float speed) {
        // Both fade methods start the routine by name, so stopping by that name ends any fade
        // still running before the new one begins.
        StopCoroutine("FadeRoutine");
        StartCoroutine("FadeRoutine", new InOutValues(speed, 1f));
    }

    public void FadeOut(float speed) {
        StopCoroutine("FadeRoutine");
        StartCoroutine("FadeRoutine", new InOutValues(speed, -1f));
    }

    public IEnumerator FadeRoutine(object data) {
        InOutValues inout = (InOutValues)data;
        float cut   = inout.m_inout < 0f ? 1f : 0f;
        // E.g. a duration of 4 gives 0.25 per second, and each frame adds deltaTime times that
        // rate times the sign.
        float cutVal = 1f / inout.m_time;
        renderer.material.SetFloat("_Cutoff", cut);

        for(;;) {
            cut += Time.deltaTime * cutVal * inout.m_inout;
            
            // Once the value leaves the 0 to 1 range it is pinned to the bound it crossed and the
            // routine stops.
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
