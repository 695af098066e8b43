/*
 * Keeps a plane in front of the camera at a depth between the near and far clip planes chosen by
 * m_layerDepth. The plane turns with the camera and is scaled to fill the view, and transform
 * values are written only when they change.
 */
using UnityEngine;

public class CPlaneOnCameraSetter : MonoBehaviour
{
    public Camera m_camera;
    public Transform m_plane;
    

    public float m_layerDepth;

    const float PLANE_SIZE = 10.0f;

    public Vector3 m_scale = new Vector3();
    static Vector3 m_planeRotation = new Vector3(90, 180, 0);

    public Vector3 m_position = new Vector3();
    Quaternion m_lastCameraRotation = new Quaternion();

    void Update()
    {
        m_layerDepth = Mathf.Clamp(m_layerDepth, 0.0f, 1.0f);
        var distance = m_camera.nearClipPlane + (m_camera.farClipPlane - m_camera.nearClipPlane) * m_layerDepth;
        // Visible height at distance d is 2·d·tan(fov/2), divided by PLANE_SIZE to give a scale.
        // With fov 60 and d 10, scaleZ is about 1.155, and scaleY, multiplied by a 16:9 screen
        // ratio, is about 2.05.
        var scaleY = Screen.width * distance * 2 * Mathf.Tan(m_camera.fieldOfView * Mathf.PI / 360) / (PLANE_SIZE * Screen.height);
        var scaleZ = distance * 2 * Mathf.Tan(m_camera.fieldOfView * Mathf.PI / 360) / PLANE_SIZE;


        if (m_position != m_camera.transform.position + m_camera.transform.forward * distance)
        {
            m_position = m_camera.transform.position + m_camera.transform.forward * distance;
            m_plane.position = m_position;
        }
        if (m_lastCameraRotation != m_camera.transform.localRotation)
        {
            m_lastCameraRotation = m_camera.transform.localRotation;
            m_plane.localRotation = m_lastCameraRotation;
            m_plane.Rotate(m_planeRotation);
        }

        if (m_scale.x != scaleY || m_scale.z != scaleZ)
        {
            m_scale.x = scaleY;
            m_scale.z = scaleZ;
            m_plane.localScale = m_scale;
        }
    }
}
