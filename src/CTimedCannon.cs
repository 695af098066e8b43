/*
 * Fires a networked projectile on a fixed timer. Each projectile gets a command built from
 * m_hitInfo and a travel range. Update accumulates time and calls Fire. Fire spawns at
 * m_spawnPoint, or at the cannon when that is unset, and configures whichever movement components
 * the projectile has.
 */
using UnityEngine;

public class CTimedCannon : CCriticalComponent
{
    public bool m_isPlaceholder;
    public GameObject m_projectile;
    public GameObject m_hitInfo;
    /// <summary>
    /// Seconds between shots, compared against m_count.
    /// </summary>
    public float m_rateOfFire = 0.5f;
    public float m_range; // Range of fire
    public Transform m_spawnPoint;

    private float m_count = 0;

    private void Awake()
    {
        if (m_isPlaceholder)
        {
            
        }
    }

    private void Update()
    {
        m_count += Time.deltaTime;
        // The strict comparison and the reset to 0 drop the overshoot: with 0.5 and frames of 0.2,
        // shots come at 0.6, 1.2 and so on.
        if (m_count > m_rateOfFire)
        {
            Fire();
            m_count = 0;
        }
    }

    public void Fire()
    {
        Vector3 posToSpawn = Vector3.zero;
        if (m_spawnPoint == null)
        {
            posToSpawn = transform.position;
        }
        else
        {
            posToSpawn = m_spawnPoint.position;
        }
        GameObject newProjectile = (GameObject)CNetwork.Instantiate(m_projectile, posToSpawn, transform.rotation);
        // The command is built with the environment actor as its source and attached to the
        // projectile's CCommandHolder.
        CBaseCmd cancel = m_hitInfo.GetComponent<CBaseCmdUnity>().GetCommand(CGameDirector.GetInstance().GetEnviromentActor());
        newProjectile.GetComponent<CCommandHolder>().SetCommand(cancel);

        CStraightLineMovement straightMovement = newProjectile.GetComponent<CStraightLineMovement>();
        if (straightMovement)
        {
            straightMovement.SetDistance(m_range);
        }

        CZigZagLinearMovement zigZag = newProjectile.GetComponent<CZigZagLinearMovement>();
        if (zigZag)
        {
            zigZag.SetDistance(m_range);
        }

        CQuadraticMovement quadraticMovement = newProjectile.GetComponent<CQuadraticMovement>();
        if (quadraticMovement)
        {
            // Quadratic movement gets an end point m_range ahead of the cannon instead of a
            // distance.
            quadraticMovement.SetTarget(transform.forward * m_range + transform.position);
        }
    }
}
