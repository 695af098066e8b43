/*
 * Sleeps the main thread in every Update by a span derived from m_targetFPS and the last frame's
 * delta time, holding the frame rate back.
 */
using UnityEngine;
using System.Threading;

public class CLagger : MonoBehaviour 
{
    public int m_targetFPS = 30;

    void Update () 
    {
        float targetFrameTime = 1000f / m_targetFPS;
        float idealSleepTime = targetFrameTime - Time.deltaTime;
        if (idealSleepTime > 0f)
            Thread.Sleep((int)idealSleepTime);
    }
}
