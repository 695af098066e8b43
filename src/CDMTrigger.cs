using UnityEngine;

/// <summary>
/// Removes itself the first time a collider on the player layer enters; m_val is not read here.
/// </summary>
public class CDMTrigger : MonoBehaviour {

    public bool m_val;

    void OnTriggerEnter(Collider col)
    {
        // Exact equality of the layer with the repository value, so it must be a single layer
        // index, not a mask.
        if (col.gameObject.layer == CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue())
        {
            Destroy(this.gameObject);
        }
    }
}
