/*
 * Network-destroys its own object when a collider on one of the chosen layers enters its trigger.
 */
using UnityEngine;

[RequireComponent(typeof(NetworkView))]
[RequireComponent(typeof(CNetworkComponent))]
public class CDestroyOnInteract : CCriticalComponent 
{
    public LayerMask m_layers;

    void OnTriggerEnter(Collider col)
    {
        CNetworkComponent lNetworkView = GetComponent<CNetworkComponent>();
        // The IsDestroyed check avoids a second destroy when several colliders enter before the
        // object is removed.
        if(    !lNetworkView.IsDestroyed() 
            && CUnityUtils.CompatibleLayer(col.gameObject.layer, m_layers) )
        {
            CNetwork.Destroy( gameObject );
        }
    }
}
