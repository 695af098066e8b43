/*
 * Each frame adds velocity times deltaTime to the local scale, caps each axis at m_scaleLimit, and
 * sends the result to every peer through a buffered RPC. Only after that does the velocity grow by
 * m_scaleAcel.
 */
using UnityEngine;

/// <summary>
/// Atribui uma aceleração de escala a um objeto
/// </summary>

public class CScaleInterpolate : CCriticalComponent
{
    public Vector3 m_scaleInitialVelocity;
    public Vector3 m_scaleAcel;

    public Vector3 m_scaleLimit;

    void Update() {
        Vector3 scale = transform.localScale;

        scale += Time.deltaTime * m_scaleInitialVelocity;

        // Min caps growth only; a negative velocity keeps shrinking with no floor.
        scale.x = Mathf.Min( scale.x, m_scaleLimit.x );
        scale.y = Mathf.Min( scale.y, m_scaleLimit.y );
        scale.z = Mathf.Min( scale.z, m_scaleLimit.z );

        CNetwork.Call( "RPCSetScale", this, RPCMode.AllBuffered, scale );
        
        m_scaleInitialVelocity += m_scaleAcel * Time.deltaTime;
    }

    [CriticalRPC]
    void RPCSetScale( Vector3 scale ) {
        transform.localScale = scale;
    }

}
