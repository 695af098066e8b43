/*
 * Builds an Animation clip at runtime from inspector curve entries and plays it under the name in
 * m_tag. The static helpers search a GameObject's hierarchy for animators with a matching tag and
 * play or stop them, and other components use them this way. Awake makes sure an Animation
 * component exists before any clip calls run.
 */
using System;
using UnityEngine;

public class CVariableAnimator : MonoBehaviour {
	public string m_tag;
    public bool m_playOnStart;
    
    public CVariableAnimatorCurveInfo[] m_curveInfos;


    void Awake() {
        if(GetComponent<Animation>() == null) {
            gameObject.AddComponent<Animation>();
        }
        
		// Runs after the Animation component is ensured, so playing on start can add its clip.
		if (m_playOnStart) Play(); 
    }
	
	public void Play() {
        PlayAnimation();
	}

	public void Stop() {
        animation.Stop(m_tag);
	}
	
	public void StopAll() {
		animation.Stop();
	}

    private void PlayAnimation() {
        // The clip is built only on the first Play and is then reused from the Animation under the
        // tag.
        AnimationClip clip = animation.GetClip(m_tag);
        if (clip == null) {
            animation.AddClip(CreateClip(), m_tag);
        }

        // Stopping first makes a repeated Play restart the clip from its beginning.
        Stop();

        animation.Play(m_tag);
    }

    private AnimationClip CreateClip() {
        AnimationClip clip = new AnimationClip();
        WrapMode mode = WrapMode.Default;


        foreach(CVariableAnimatorCurveInfo info in m_curveInfos) {
            // An empty path applies each curve to this object, with the target used only for its
            // component type.
            clip.SetCurve(String.Empty, info.m_target.GetType(), info.m_variable, info.m_curve);
            // The clip's wrap mode is the last non-default post wrap mode among the curves, e.g.
            // Loop followed by PingPong gives PingPong.
            if (info.m_curve.postWrapMode != WrapMode.Default) {
                mode = info.m_curve.postWrapMode;
            }
        }

        clip.wrapMode = mode;

        return clip;
    }

    #region STATICS

    public static void StopAll(GameObject p_go) {
        ExecuteOnTagged(p_go, null, x => x.StopAll());
    }

    public static void Stop(GameObject p_go, String p_tagName) {
        ExecuteOnTagged(p_go, p_tagName, x => x.Stop());
    }

    public static void Play(GameObject p_go, String p_tagName) {
        ExecuteOnTagged(p_go, p_tagName, x => x.Play());
    }

    /// <summary>
    /// A null tag matches every animator, which is how StopAll reaches all of them in the
    /// hierarchy.
    /// </summary>
    private static void ExecuteOnTagged(GameObject p_go, String p_tagName, Action<CVariableAnimator> p_action) {
        CVariableAnimator[] animators = p_go.GetComponentsInChildren<CVariableAnimator>();
        foreach (CVariableAnimator comp in animators) {
            if (p_tagName == null || comp.m_tag == p_tagName) {
                p_action(comp);
            }
        }
    }
    #endregion
}



/// <summary>
/// One animated property: the curve, the component whose type names the property's owner, and the
/// property name passed to SetCurve.
/// </summary>
[Serializable]
public class CVariableAnimatorCurveInfo {
    public AnimationCurve m_curve;
    public Component m_target;
    public String m_variable;
}
