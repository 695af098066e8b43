using UnityEngine;

/// <summary>
/// Marks an object that blocks the camera; with m_ignoreBall set the camera ball passes through it.
/// </summary>
public class CCameraBlock : MonoBehaviour
{
    public bool m_ignoreBall = false;
}
