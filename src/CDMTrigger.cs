using UnityEngine;

/// <summary>
/// Removes itself the first time a collider on the player layer enters; m_val is not read here.
/// </summary>
public class CDMTrigger : MonoBehaviour {

    public bool m_val;

    void OnTriggerEnter(Collider col)
    {
        // The repository value is a mask of the player layers.
        if (((1 << col.gameObject.layer) & CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue()) != 0)
        {
            Destroy(this.gameObject);
        }
    }
}
