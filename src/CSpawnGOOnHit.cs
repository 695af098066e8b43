/*
 * Destroys itself over the network m_expirationTime seconds after Awake, where a negative value
 * disables the timer. It also does so sooner when a collider on m_validLayers enters its trigger,
 * after first network-instantiating m_go at its position plus m_offset. Both paths check
 * IsDestroyed before destroying.
 */
using UnityEngine;

/// <summary>
/// Quando colidir com algo da layer em ValidLayers, Spawn um prefab e se destroi.
/// </summary>

public class CSpawnGOOnHit : CCriticalComponent
{
    public GameObject m_go;
    public LayerMask m_validLayers;
    public Vector3 m_offset = Vector3.zero;
    public float m_expirationTime = 15.0f;

    private void Awake()
    {
        if ( m_expirationTime >= 0.0f ) {
            // Invoke finds Expirate by name, so the string must match the method.
            Invoke( "Expirate", m_expirationTime );
        }
    }
    void OnTriggerEnter ( Collider col )
    {

        // With m_go null, hits are ignored, and only expiry removes the object.
        if ( m_go != null && CUnityUtils.CompatibleLayer( col.gameObject.layer, m_validLayers.value ) ) {

            CNetwork.Instantiate( m_go, ( transform.position + m_offset ), Quaternion.identity );
            if ( !GetComponent<CNetworkComponent>().IsDestroyed() ) {
                CNetwork.Destroy( gameObject );
            }
        }
    }

    void Expirate( ) {
        if ( !GetComponent<CNetworkComponent>().IsDestroyed() ) {
            CNetwork.Destroy( gameObject );
        }
    }
}
