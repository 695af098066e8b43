/*
 * Stretches this object between two targets each Update. It sits at their midpoint, faces from the
 * start point to the end point, and gets a local z scale that makes its world length equal their
 * distance. It clears both targets and deactivates itself when a target is missing or has a dead
 * CActor, or when the XZ distance exceeds m_maxDistance. Targets reach every peer through the
 * buffered RPC_SetTargets.
 */
using UnityEngine;

/// <summary>
/// Gerencia a escala de um objeto de modo que preencha a distância entre os targets no eixo do componente z local
/// </summary>

public class CTargetScaleInterpolate : CCriticalComponent
{
    public Transform m_target1;
    public Transform m_target2;

    public bool m_startAtBoundsCenter;
    public bool m_endAtBoundsCenter = true;

    /// <summary>
    /// Infinity means distance never ends it until SetMaxDistance is called.
    /// </summary>
    float m_maxDistance = float.PositiveInfinity;

    public virtual void Update()
    {
        // Unity's == also treats destroyed transforms as null, so destroying a target ends the
        // effect.
        if ( m_target1 == null || m_target2 == null ) {
            Disappear();
            return;
        }

        //desliga sozinho caso o ator morra
        {
            CActor actor = m_target1.GetComponent<CActor>();
            if ( actor && actor.IsDead() ) {
                Disappear();
                return;
            }
        }
        {
            CActor actor = m_target2.GetComponent<CActor>();
            if ( actor && actor.IsDead() ) {
                Disappear();
                return;
            }
        }

        RecalculateScale();

        // This check runs after rescaling and ignores height.
        if ( CLinearAlgebra.PlanarDistance( GetStartingPoint(), GetEndingPoint() ) > m_maxDistance ) {
            Disappear();
        }
    }

    void Disappear() {
        this.m_target1 = null;
        this.m_target2 = null;
        // Deactivating the object stops further Update calls until something reactivates it.
        gameObject.SetActiveRecursively(false);
    }

    void RecalculateScale()
    {
        Vector3 t1 = GetStartingPoint();
        Vector3 t2 = GetEndingPoint();

        Vector3 direction = t2 - t1;
        // x and y keep their current values; only z is replaced.
        Vector3 scale = new Vector3( transform.localScale.x, transform.localScale.y, 0 );

        transform.position = ( t1 + t2 ) / 2.0f;
        transform.forward = direction.normalized;

        scale.z = direction.magnitude;

        // Dividing by each ancestor's local z scale makes the world z length equal the distance;
        // distance 10 under parents of z 2 then 5 gives local z 1.
        for( Transform t = transform; t.parent != null; t = t.parent ) {
            scale.z *= 1.0f / t.parent.localScale.z;
        }

        transform.localScale = scale;
    }

    protected Vector3 GetStartingPoint() {
        if( m_startAtBoundsCenter ) {
            Vector3 p = GetBestColliderCenter( m_target1 );
            // A zero center counts as having no collider, so a collider centered exactly at the
            // world origin also falls back to the pivot.
            if( p != Vector3.zero ) return p;
        }

        return m_target1.transform.position;
    }

    protected Vector3 GetEndingPoint() {
        if( m_endAtBoundsCenter ) {
            Vector3 p = GetBestColliderCenter( m_target2 );
            if( p != Vector3.zero ) return p;
        }

        return m_target2.transform.position;
    }

    private Vector3 GetBestColliderCenter( Transform target )
    {
        // Only colliders on the target itself are searched; the one whose bounds center is nearest
        // the pivot wins, and none yields Vector3.zero.
        Collider[] colliders = target.GetComponents<Collider>();
        float bestDist = float.PositiveInfinity;
        Collider bestCol = null;

        for (int i=0; i<colliders.Length; i++ ) {
            float d = Vector3.Distance( colliders[i].bounds.center, target.transform.position );
            if( d < bestDist ) {
                bestDist = d;
                bestCol = colliders[i];
            }
        }

        if( bestCol != null ) {
            return bestCol.bounds.center;
        }

        return Vector3.zero;
    }

    public void SetTargets( Transform p_target1, Transform p_target2 ) {
        // A missing networkView is only logged; the call is still sent.
        if( p_target1.networkView == null ) Debug.Log("CTargetScaleInterpolate::Target1 "+p_target1.name+" sem networkView");
        if( p_target2.networkView == null ) Debug.Log("CTargetScaleInterpolate::Target2 "+p_target2.name+" sem networkView");
        
        //avisa para os players e server
        CNetwork.Call( "RPC_SetTargets", this, RPCMode.AllBuffered, new object[] { p_target1, p_target2 } );
    }

    [CriticalRPC]
    public void RPC_SetTargets( Transform p_target1, Transform p_target2 ) {
        m_target1 = p_target1;
        m_target2 = p_target2;
        // Recalculating at once places the object correctly before the next Update.
        RecalculateScale();
    }

    public bool IsTarget( Transform t ) {
        return ( t == m_target1 || t == m_target2 );
    }

    public void SetMaxDistance(float maxDistance)
    {
        this.m_maxDistance = maxDistance;
    }
}
