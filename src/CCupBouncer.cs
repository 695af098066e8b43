/*
 * Handles the cup actor's trigger contacts. For a collider on a bounce layer, it casts a ray
 * toward that collider's center. On a hit, the cup's velocity direction is reflected off the
 * surface normal, the cup takes m_bounceDamage from the environment actor, and nothing else runs.
 * Otherwise, while the cup is hitting and alive, touching another living actor on the Enemy or
 * Player layer damages the cup itself by the matching smaller amount.
 */
using UnityEngine;

public class CCupBouncer : CCriticalComponent {

    public CCupActor m_cup;
    public LayerMask m_bounceLayers;
    public int m_bounceDamage = 20;
    public int m_hitEnemyDamage = 2;
    public int m_hitPlayerDamage = 4;

    void OnTriggerEnter(Collider other)
    {
        if (CUnityUtils.CompatibleLayer(other.gameObject.layer, m_bounceLayers))
        {
            var currVel = m_cup.GetSpeed();

            RaycastHit hit;

            // The ray reaches three times the current speed, so 12 units at speed 4. A miss falls
            // through to the hit checks.
            if (Physics.Raycast(transform.position, (other.bounds.center - transform.position).normalized,
                out hit, 3 * currVel.magnitude, m_bounceLayers.value))
            {
                m_cup.ChangeVelDirection(Vector3.Reflect(currVel, hit.normal).normalized);
                var cmd = new CDamageCmd(CGameDirector.GetInstance().GetEnviromentActor(), m_bounceDamage);
                cmd.Origin = other.bounds.center;
                m_cup.ExternalExecute(cmd);
                return;
            }
        }
        if (m_cup.Hitting() && !m_cup.IsDead())
        {
            if (other.gameObject != m_cup.gameObject
                && other.gameObject.layer == LayerMask.NameToLayer("Enemy")
                && other.GetComponent<CActor>() != null
                && !other.GetComponent<CActor>().IsDead())
            {
                var cmd = new CDamageCmd(CGameDirector.GetInstance().GetEnviromentActor(), m_hitEnemyDamage);
                cmd.Origin = other.bounds.center;
                m_cup.ExternalExecute(cmd);
            }
            if (other.gameObject != m_cup.gameObject
                && other.gameObject.layer == LayerMask.NameToLayer("Player")
                && other.GetComponent<CActor>() != null
                && !other.GetComponent<CActor>().IsDead())
            {
                var cmd = new CDamageCmd(CGameDirector.GetInstance().GetEnviromentActor(), m_hitPlayerDamage);
                cmd.Origin = other.bounds.center;
                m_cup.ExternalExecute(cmd);
            }
        }
    }
}
