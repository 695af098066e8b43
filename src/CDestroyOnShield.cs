/*
 * Destroys its own object over the network when it enters a shield that reports protection at the
 * object's position.
 */
using UnityEngine;

public class CDestroyOnShield : CCriticalComponent
{
    public LayerMask m_interactLayers;

    void OnTriggerEnter(Collider col)
    {
        if ( GetComponent<CNetworkComponent>().IsDestroyed() ||
             !CUnityUtils.CompatibleLayer( col.gameObject.layer, m_interactLayers ) )
        {
            return;
        }
		
        // Only the instance for which CNetwork.IsMine holds goes on to check the shield and
        // destroy.
        if(!CNetwork.IsMine(this))
        {
            return;
        }

        CGPShield lShield = col.GetComponent<CGPShield>();
        if (lShield != null && lShield.IsShieldProtected(transform.position))
        {
            CNetwork.Destroy(gameObject);
        }
    }
}
