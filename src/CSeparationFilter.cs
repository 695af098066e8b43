/*
 * Turns nearby colliders into a flat steering direction away from them, skipping this object's own
 * colliders. Each collider contributes a vector away from its bounds, scaled down by distance
 * according to m_SeparationMethod. The sum has its Y removed and is normalized, then saved on the
 * blackboard under this type.
 */
using UnityEngine;

public class CSeparationFilter : CSensorFilter
{
    public enum ESeparionMethod
    {
        /// <summary>
        /// The numeric value is used as the distance exponent in NormalDirection.
        /// </summary>
        LINEAR = 1,
        QUADRATIC = 2,
        CUBIC = 3
    }

    public ESeparionMethod m_SeparationMethod;

    Collider[] m_colliders = new Collider[0];

    void Awake()
    {
        // Only colliders on this GameObject are excluded; those on children or parents are not.
        m_colliders = GetComponents<Collider>();
    }

    Vector3 NormalDirection(Collider c)
    {
        Vector3 p = c.ClosestPointOnBounds(this.transform.position);
        Vector3 direction = this.transform.position - p;

        // A point inside or on the bounds gives zero magnitude, so that collider contributes nothing.
        if (direction.sqrMagnitude == 0f)
            return Vector3.zero;
        // Dividing by magnitude to the power n gives a unit vector times 1/d^(n-1); at distance 2
        // this has length 1 for LINEAR, 0.5 for QUADRATIC and 0.25 for CUBIC.
        return direction / Mathf.Pow(direction.magnitude, (int)m_SeparationMethod);
    }

    public override void HandleInformation(Collider[] p_colliders)
    {

        Vector3 separationSum = Vector3.zero;
        foreach (Collider c in p_colliders)
        {
            bool ignoreMe = false;
            foreach (Collider col in m_colliders)
            {
                if (c != null && col != null && c == col)
                {
                    ignoreMe = true;
                    break;
                }
            }
            if (ignoreMe)
                continue;
            separationSum += NormalDirection(c);
        }
        // Y is cleared before normalizing, so the saved direction lies in the XZ plane; a sum that
        // cancels out normalizes to zero.
        separationSum.y = 0f;
        Actor.SaveOnBlackboard(this.GetType(), separationSum.normalized);
    }

    public override void HandleInformation(RaycastHit p_hit)
    {
        return;
    }

    void OnDrawGizmos()
    {
        // Draws the last saved direction as a line of unit length or zero.
        Vector3 direction = Actor.GetFromBlackboard<Vector3>(this.GetType());
        Gizmos.DrawLine(transform.position, transform.position + direction);
    }
}
