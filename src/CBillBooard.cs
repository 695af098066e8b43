/*
 * Each LateUpdate turns this object to look at the main camera, whose transform is looked up once
 * and cached.
 */
using UnityEngine;

/// <summary>
/// Makes a gameobject face the current Camera
/// </summary>
public class CBillBooard : MonoBehaviour
{
    Transform m_transform;
    Transform m_camera;

    void Start()
    {
        m_transform = transform;
    }

    void LateUpdate()
    {
        // The first LateUpdate only fetches the camera, so turning begins on the next frame.
        if (m_camera == null)
        {
            m_camera = FindCamera();
        }
        else
        {
            m_transform.LookAt(m_camera);
        }
    }

    Transform FindCamera()
    {
        return Camera.main.transform;
    }

}
