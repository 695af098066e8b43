/*
 * Web trap that binds to an actor. Attach locks the rules listed in m_rules on that actor and
 * hides or changes its mesh. Through a buffered RPC it also shows the geometry for the actor's
 * class, parents the web to the actor and points the spider at it. On the owning peer the web dies
 * when its lifetime elapses or the held actor dies; OnDeath then clears the spider's target,
 * releases the lock and restores the mesh.
 */
using System.Collections.Generic;
using UnityEngine;

public class CWebActor : CActor
{
    public List<ERules> m_rules;
    protected float m_accTime = 0;
    protected CBaseStatus m_status;
    protected CActor m_affectedActor;
    public CSpiderActor m_spiderActor;
    protected IRulesSemaphore m_semaphore;
    public GameObject m_topReference;
    public List<GameObject> m_tops;
    public List<Renderer> m_geos;

    /// <summary>
    /// Infinite until SetLifeTime is called, so by default the web ends only when it or the held
    /// actor dies.
    /// </summary>
    protected float m_lifeTime = float.PositiveInfinity;

    /// <summary>
    /// The death callback is registered before base.Awake; all web geometry starts hidden until
    /// WebStuff enables one piece.
    /// </summary>
    public void Awake()
    {
        RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        base.Awake();
        for (int i = 0; i < m_geos.Count; i++)
        {
            m_geos[i].enabled = false;
        }
    }

    private void Update()
    {
        if (CNetwork.IsMine(this))
        {
            this.m_accTime += Time.deltaTime;
            if (this.m_accTime >= this.m_lifeTime || (m_affectedActor != null && m_affectedActor.IsDead()))
            {
                Die();
            }
        }
    }

    /// <summary>
    /// Relies on Attach having set m_semaphore and m_affectedActor first.
    /// </summary>
    public void OnDeath(EEvents e, object data)
    {
        if (m_spiderActor != null)
        {
            m_spiderActor.SetTarget(null);
        }
        m_semaphore.Unlock();
        m_affectedActor.m_effectEngine.ReapearMesh(true);
    }

    public void Attach(CActor actor)
    {
        // The default index equals m_geos.Count, so other classes fail the bounds check below and
        // send no RPC, while the rules are still locked.
        int index = m_geos.Count;
        if (actor is CMageActor)
        {
            index = 0;
        }
        else if (actor is CRogueActor)
        {
            index = 1;
        }
        else if (actor is CWarriorActor)
        {
            index = 2;
        }

        if (m_geos.Count > index)
        {
            CNetwork.Call("WebStuff", this, RPCMode.AllBuffered, index, m_spiderActor, actor);
        }

        m_semaphore = actor.GetSemaphore(m_rules.ToArray());
        m_affectedActor = actor;
        m_semaphore.Lock();
        // Heroes get VanishMesh(false) with their player ring hidden; other actors get
        // VanishMesh(true).
        if (actor is CHeroActor)
        {
            CHeroActor heroActor = (CHeroActor)m_affectedActor;
            var effectEngine = (CHeroEffectEngine)heroActor.m_effectEngine;
            effectEngine.VanishMesh(false);
            effectEngine.TogglePlayerRing(false);
        }
        else
        {
            m_affectedActor.m_effectEngine.VanishMesh(true);
        }
    }

    public void SetLifeTime( float time )
    {
        this.m_accTime = 0;
        this.m_lifeTime = time;
    }

    [CriticalRPC]
    public void WebStuff(int i, CSpiderActor spider, CActor actor)
    {

        m_geos[i].enabled = true;
        if (m_tops.Count > i)
        {
            m_topReference.transform.position = m_tops[i].transform.position;
        }
        this.transform.parent = actor.transform;
        spider.SetTarget(actor.transform);
    }
}
