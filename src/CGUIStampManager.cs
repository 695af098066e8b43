/*
 * Plays kill stamps one at a time. The first Show enables its texture immediately and marks
 * playback busy, and later calls push stamps onto a stack. Each stamp calls SignalEnd when it
 * fades, so the most recently queued stamp plays next. The instance from the latest Awake is
 * exposed through GetInstance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Manager of kill stamps effects
/// </summary>
public class CGUIStampManager : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake, so it is null until an instance has woken.
    /// </summary>
    static CGUIStampManager m_singleton;
    Stack<CGUIGameTexture> m_effectStack;

    public CGUIGameTexture[] m_guiStamps;
    bool m_isPlaying;
    public Material m_fontMaterial;

    void Awake()
    {
        m_effectStack = new Stack<CGUIGameTexture>();
        m_singleton = this;
        m_isPlaying = false;
    }

    public void Show(EGUIStamps stampType)
    {
        // stampType must index within m_guiStamps; the same texture queued twice is re-enabled each time
        // it comes off the stack.
        CGUIGameTexture stamp = m_guiStamps[(int)stampType];
        if (!m_isPlaying)
        {
            stamp.enabled = true;
            m_isPlaying = true;
        }
        else
        {
            m_effectStack.Push(stamp);
        }
    }

    public void Show(EGUIStamps stampType, Vector3 pos)
    {
        // The position is stored on the shared texture at queue time, so a stamp queued twice
        // shows at the last position given.
        CGUIGameTexture stamp = m_guiStamps[(int)stampType];
        stamp.SetLockPosition(pos);
        if (!m_isPlaying)
        {
            stamp.enabled = true;
            m_isPlaying = true;
        }
        else
        {
            m_effectStack.Push(stamp);
        }
    }

    public void SignalEnd()
    {
        if (m_effectStack.Count > 0)
        {
            // The stack is last-in first-out, so the newest queued stamp plays before older ones.
            CGUIGameTexture nextStamp = m_effectStack.Pop();
            nextStamp.enabled = true;
        }
        else
        {
            // The manager goes idle only when nothing is left to play.
            m_isPlaying = false;
        }
    }

    public static CGUIStampManager GetInstance()
    {
        return m_singleton;
    }
}
