using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The object that runs the Scenes in the game.
/// </summary>
public class CSceneManager : MonoBehaviour
{
    /// <summary>
    /// The scens we can use to load/unload.
    /// </summary>
    public List<string> m_scenes;

    public static List<string> SCENES = new List<string> { "Lobby" };

    /// <summary>
    /// Get the name() of the scene by the index()
    /// </summary>
    /// <param name="i">Index of the scenes.</param>
    /// <returns>The specific name of the scene.</returns>
    public static string GetSceneName(int i)
    {
        // Throws for an index outside the list.
        return SCENES[i];
    }

    void Start()
    {
        // The list assigned in the inspector replaces the static one; until Start runs, only
        // "Lobby" at index 0 exists.
        SCENES.Clear();

        // SCENES now refers to the same list object as m_scenes, so later edits to either show in
        // both.
        SCENES = m_scenes;
    }
}
