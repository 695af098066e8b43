using UnityEngine;

//This component only holds information about the texture that
//is attached to planes vertices. Aim is to ease up atlas rebake
//in-editor. This component will be destroyed on Awake for the optimization.
public class CDecalTextureHolder : MonoBehaviour {
    [HideInInspector]
    public Texture2D m_texture;

    /// <summary>
    /// The holder only serves editor rebakes and removes itself as soon as the object wakes at
    /// runtime.
    /// </summary>
    void Awake() {
        Destroy(this);
    }
}
