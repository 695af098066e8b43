/*
 * A shield that counts as up while the actor's object is active and ignores facing, with a large
 * shield life set in Awake.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class CGPClockGolemShield : CGPShield
{
    private void Awake()
    {
        m_shieldLife = 9999;
    }

    public override bool IsShielded()
    {
        return Actor.gameObject.active;
    }

    public override bool IsShieldProtected(Vector3 origin)
    {
        // Origins close to the centre are not protected. For example, lossyScale.x of 4 gives a
        // radius of 2, so an origin 1.5 away gets through.
        if (Vector3.Distance(origin, transform.position) < transform.lossyScale.x / 2f)
            return false;
        return Actor.gameObject.active;
    }
}
