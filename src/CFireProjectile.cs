/*
 * Spawns a networked projectile at m_spawnPoint, or at this object when that is unset, using this
 * object's rotation. It gives the projectile a command built from m_hitInfo for the environment
 * actor. It then sets range on whichever movement components the projectile carries.
 */
using UnityEngine;

public class CFireProjectile : CCriticalComponent
{
    public GameObject m_projectile;
    public GameObject m_hitInfo;
    public Transform m_spawnPoint;
    public float m_range;

    public void Fire()
    {
        var spawnPoint = Vector3.zero;

        if (m_spawnPoint == null)
        {
            spawnPoint = transform.position;
        }
        else
        {
            spawnPoint = m_spawnPoint.position;
        }
        var projectile = (GameObject)CNetwork.Instantiate(m_projectile, spawnPoint, transform.rotation);
        // The command is built for the environment actor, not for the shooter.
        var cmd = m_hitInfo.GetComponent<CBaseCmdUnity>().GetCommand(CGameDirector.GetInstance().GetEnviromentActor());
        projectile.GetComponent<CCommandHolder>().SetCommand(cmd);

        // Each movement component is optional; only the ones present get the range.
        var lineMovement = projectile.GetComponent<CStraightLineMovement>();
        if (lineMovement)
        {
            lineMovement.SetDistance(m_range);
        }

        var zigzag = projectile.GetComponent<CZigZagLinearMovement>();
        if (zigzag)
        {
            zigzag.SetDistance(m_range);
        }

        var quad = projectile.GetComponent<CQuadraticMovement>();
        if (quad)
        {
            // Quadratic movement takes a world point m_range ahead; facing +Z from the origin with
            // range 10, the target is (0, 0, 10).
            quad.SetTarget(transform.forward * m_range + transform.position);
        }
    }

}
