/*
 * Runs a projectile for the dragon boss. On the owning network peer only, it drops fire areas at
 * its position on a fixed interval, and it removes itself and its linked ray once its lifetime
 * passes or the ray is gone. SetRay passes the ray to every peer through a buffered RPC.
 * SetDragonActor supplies the actor that each spawned area is given as its command source.
 */
using UnityEngine;

public class CDragonBreathBallActor : CActor
{
    public float m_lifeTime;
    private float m_timer;
    public float m_fireAreaCooldown;
    public GameObject m_fireArea;
    private GameObject m_ray;

    private CActor m_dragonActor;
    private void Start()
    {
        if (CNetwork.IsMine(this))
        {
            // A delay of 0 spawns the first area at once. Only the owner schedules the repeat, and
            // CNetwork.Instantiate creates each area.
            InvokeRepeating("SpawnArea", 0, m_fireAreaCooldown);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!CNetwork.IsMine(this)) return;
        m_timer += Time.deltaTime;
        if (m_timer > m_lifeTime)
        {
            if (m_ray != null)
            {
                CNetwork.Destroy(m_ray);
            }
            CNetwork.Destroy(gameObject);
        }

        // A ray that was never set, or has been destroyed, also ends the ball. The owner's SetRay
        // therefore has to land before its first Update.
        if (!m_ray)
        {
            CNetwork.Destroy(gameObject);
        }
    }

    public override bool IsDead()
    {
        return false;
    }

    public void SetDragonActor(CActor act)
    {
        m_dragonActor = act;
    }

    private void SpawnArea()
    {
        var areaInteract = CNetwork.Instantiate(m_fireArea, transform.position + Vector3.up * 0.2f, Quaternion.identity) as GameObject;
        areaInteract.GetComponent<CCommandHolder>().SetCommandSource(m_dragonActor);
        // The effect is played with EFxControl.LocalOnly at the ball's position each time an area
        // is spawned.
        CFxManager.StaticPlay("Enemies/ElderDragon/FireBreathBall", transform.position, EFxControl.LocalOnly);
    }

    public void SetRay(GameObject ray)
    {
        CNetwork.Call("RPCSetRay", this, RPCMode.AllBuffered, ray);
    }

    [CriticalRPC]
    protected void RPCSetRay(GameObject ray)
    {
        m_ray = ray;
    }
}
