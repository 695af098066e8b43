/*
 * For the first two frames after Awake, the camera renders only a black background through a
 * 0.01–0.1 clip range. The saved background colour and clip planes are then restored.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class CCameraDelayedInit : MonoBehaviour
{
    protected void Awake()
    {
        StartCoroutine(Delay());
    }

    private IEnumerator Delay()
    {
        //  HACK ALERT
        float near = GetComponent<Camera>().nearClipPlane;
        float far = GetComponent<Camera>().farClipPlane;
        Color clearColor = GetComponent<Camera>().backgroundColor;
        GetComponent<Camera>().backgroundColor = Color.black;
        GetComponent<Camera>().nearClipPlane = 0.01f;
        GetComponent<Camera>().farClipPlane = 0.1f;

        // Each yield of null waits one frame, so the original settings return on the second frame.
        yield return null;
        yield return null;

        GetComponent<Camera>().backgroundColor = clearColor;
        GetComponent<Camera>().nearClipPlane = near;
        GetComponent<Camera>().farClipPlane = far;
    }
}
