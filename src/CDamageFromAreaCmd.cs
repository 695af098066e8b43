/*
 * Command for damage coming from an area. LocalVerify rejects targets that lie outside a sphere
 * collider's scaled radius, and Execute hands the target a new CDamageCmd carrying the same
 * source, damage, type, armor flag and hit info.
 */
using UnityEngine;
public class CDamageFromAreaCmd : CBaseCmd
{
    public int m_damage;
    public CHitInflictInfo m_hitPercentage;
    public EDamageType m_type;
    public bool m_useArmor;
    public Collider m_collider;

    /// <summary>
    /// The constructor chain defaults match CDamageCmd: NORMAL type, armor on and a newly made
    /// CHitInflictInfo.
    /// </summary>
    public CDamageFromAreaCmd(CActor source, int damage, Collider col) : this(source, damage, EDamageType.NORMAL, true, col) { }
    public CDamageFromAreaCmd(CActor source, int damage, bool useArmor, Collider col) : this(source, damage, EDamageType.NORMAL, useArmor, col) { }
    public CDamageFromAreaCmd(CActor source, int damage, EDamageType type, Collider col) : this(source, damage, type, true, col) { }
    public CDamageFromAreaCmd(CActor source, int damage, EDamageType type, bool useArmor, Collider col) : this(source, damage, type, useArmor, new CHitInflictInfo(), col) { }
    public CDamageFromAreaCmd(CActor source, int damage, CHitInflictInfo intensity, EDamageType type, Collider col) : this(source, damage, type, true, intensity, col) { }
    public CDamageFromAreaCmd(CActor source, int damage, EDamageType type, bool useArmor, CHitInflictInfo intensity, Collider col)
        : base(source)
    {
        m_damage = damage;
        m_type = type;
        m_useArmor = useArmor;
        m_hitPercentage = intensity;
        m_collider = col;
    }

    public override bool LocalVerify(CActor actor)
    {
        // Only sphere colliders are checked; a null collider or any other collider type always
        // passes.
        if(m_collider != null && m_collider is SphereCollider)
        {
            SphereCollider sphereCol = (SphereCollider)m_collider;
            // The collider center is moved into world space so it can be compared with the actor's
            // world position.
            Vector3 sphereCenter = sphereCol.transform.TransformPoint(sphereCol.center);
            float realDist = Vector3.Distance(sphereCenter,actor.transform.position);

            // The largest axis of the collider's local scale sets the allowed distance, so radius
            // 2 with scale (1, 3, 1) allows up to 6 units from the center.
            float sphereScale = Mathf.Max(sphereCol.transform.localScale.z,Mathf.Max(sphereCol.transform.localScale.x,sphereCol.transform.localScale.y));
            float maxRealDist = sphereScale * sphereCol.radius;
            if(realDist > maxRealDist)
            {
                return false;
            }
        }
        return true;
    }

    public override void Execute(CActor actor)
    {
        // The damage itself is passed to the target's ExternalExecute as a CDamageCmd, so hit
        // checks and bonus scaling follow the same rules as direct damage.
        actor.ExternalExecute(new CDamageCmd(m_source, m_damage, m_type, m_useArmor, m_hitPercentage));
    }
}
