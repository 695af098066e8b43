using UnityEngine;

/// <summary>
/// Load scenes additively at awake
/// </summary>
public class CAditiveSceneOnAwake : MonoBehaviour 
{
    public string[] m_scenes;

    void Awake()
    {
        // Each scene loads in order on top of the current one, and names are not checked.
        foreach (var scene in m_scenes)
        {
            Application.LoadLevelAdditive(scene);
        }
    }
}
