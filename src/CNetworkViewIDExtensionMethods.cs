/*
 * An ID counts as a scene ID when its ToString text contains "SceneID".
 */
using UnityEngine;

public static class CNetworkViewIDExtensionMethods
{
    public static bool IsSceneId(this NetworkViewID id)
    {
        return id.ToString().Contains("SceneID");
    }
}
