/*
 * Holds a hero's third-person, first-person and face camera references.
 */
using UnityEngine;

public class CHeroCameras : CCriticalComponent {
    public Camera m_thirdPersonCamera;
    public Camera m_firstPersonCamera;
    public Camera m_faceCamera;
}
