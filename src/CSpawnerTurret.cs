/*
 * Turret on a spawner that, on the instance owning it over the network, targets the nearest living
 * actor its faction can hit within m_range. It fires volleys at that actor until its cartridge is
 * empty, then reloads after m_cooldownSeconds. Update switches between a searching state and a
 * firing state (IsOnCourse); Shoot calls OnFire, which spends ammo and ends the firing state. The
 * chosen target is sent to other peers through SetTargetRPC, so every copy turns toward it and
 * drives its aim animation.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSpawnerTurret : CCriticalComponent {
    /// <summary>
    /// Shots per reload; CanFire holds while m_currentCartridge is above zero.
    /// </summary>
    public int              m_bulletsPerCartridge   = 20;
    public float            m_cooldownSeconds       = 3.0f;

    /// <summary>
    /// Muzzles, used in turn. When the list is empty, SpawnPoint is null and Shoot fires from 5
    /// units above the turret.
    /// </summary>
    public List<Transform> m_spawnPoints = new List<Transform>();
    
    public GameObject       m_attackInfo        = null;

    public GameObject       m_projectile        = null;

    /// <summary>
    /// Radius of the target search; projectiles are given twice this travel distance.
    /// </summary>
    public float            m_range;
    /// <summary>
    /// Warm-up before the first volley. On acquiring a target, m_accTime is set to m_rateOfFire
    /// minus this value, so with a rate of 1 s and a tell of 0.5 s the first volley comes after
    /// just over 0.5 s.
    /// </summary>
    public float            m_tellTime          = 0.5f;

    public float            m_turnSpeed         = 5.0f;
    public List<Transform>  m_baseGunPoints     = new List<Transform>();

    /// <summary>
    /// Seconds between volleys while firing.
    /// </summary>
    public float            m_rateOfFire;
    /// <summary>
    /// Layers copied onto each projectile's collision and explosion components.
    /// </summary>
    public LayerMask        m_layers;
    

    private float           m_accTime           = 0f;
    private int             m_currentCartridge  = 0;

    private CActor          m_actor             = null;

    /// <summary>
    /// Index into m_spawnPoints of the muzzle for the next shot; OnFire advances it.
    /// </summary>
    private int             m_currentSpawn      = 0;
    private CActor          m_target            = null;
    /// <summary>
    /// Cached at each volley. If m_target becomes null while firing, later volleys reuse the last
    /// cached spot.
    /// </summary>
    private Vector3         m_lastTargetPos;
    private Vector3         m_lastTargetFloor;

    public Transform SpawnPoint {get{return m_spawnPoints.Count > 0 ? m_spawnPoints[m_currentSpawn] : null;}}
    public bool CanFire {
        get {
            return m_currentCartridge > 0;
        }
    }

    public Vector3 FireOffset
    {
        get
        {
            // Shoot aims from a point moved a third of the way from the muzzle toward the turret's
            // pivot. For example, a muzzle 3 units to the right gives an offset of 1 unit to the
            // left.
            return SpawnPoint != null? (transform.position - SpawnPoint.position) / 3f : Vector3.zero;
        }
    }

	// Use this for initialization
	public void Awake () {
        // Starts full so CanFire is true on the first search.
        Reload();
	}

    /// <summary>
    /// True while firing at the current target. It is set when a target is found and cleared by
    /// OnFire when the cartridge runs out.
    /// </summary>
    private bool IsOnCourse { get; set; }

    // Update is called once per frame
    protected void Update()
    {
        // Only the network owner searches and fires, and only while the parent actor lives; the
        // turning code below runs on every copy.
        if(CNetwork.IsMine(gameObject) && !Actor.IsDead())
        {
            if(IsOnCourse)
            {
                m_accTime += Time.deltaTime;
                // Subtracting m_rateOfFire instead of zeroing the timer carries leftover time into
                // the next interval.
                if(m_accTime > m_rateOfFire)
                {
                    if(m_target != null)
                    {
                        m_lastTargetPos = m_target.transform.position;
                        m_lastTargetFloor = m_target.transform.position;
                    }
                    m_accTime -= m_rateOfFire;

                    EventEngine.TriggerEvent(EEvents.SPAWNER_TURRET_SHOOT);
                    // Each volley fires one shot per spawn point. Shoot advances m_currentSpawn
                    // through OnFire, so the event after it receives the next muzzle, not the one
                    // just used.
                    for(int i = 0; i < m_spawnPoints.Count; ++i)
                    {
                        Shoot(m_lastTargetPos);
                        EventEngine.TriggerEvent(EEvents.SPAWNER_TURRET_SHOOT_ON_SPECIFIC_POSITION, SpawnPoint);
                    }
                }
            }
            else
            {
                // The turret searches every frame while loaded and not firing. During the cooldown
                // CanFire is false, so it idles until Reload.
                if(CanFire)
                {

                    // Comparing squared distances picks the same nearest actor without computing
                    // square roots.
                    float minDist = float.MaxValue;
                    m_target = null;

                    var others = Actor.GetFaction().GetAllIHitInRange(transform.position, m_range);

                    foreach(CActor iter in others)
                    {
                        if(iter.IsDead()) continue;

                        var currentDist = (transform.position - iter.transform.position).sqrMagnitude;

                        if(minDist > currentDist)
                        {
                            minDist = currentDist;
                            m_target = iter;
                        }
                    }

                    // The result, which may be null, is sent on every search frame, so other
                    // copies either turn toward the target or stop aiming.
                    CNetwork.Call("SetTargetRPC", this, RPCMode.Others, m_target);

                    if(m_target != null)
                    {
                        Actor.TriggerEvent(EEvents.SPAWNER_MACHINEGUN_START);
                        IsOnCourse = true;
                        m_accTime = (m_rateOfFire - m_tellTime);
                        
                    }

                }
            }

        }


        // On every copy, the turret turns horizontally toward the target (y is zeroed) and passes
        // the target distance to the animation engine.
        if(m_target != null)
        {
            var diff = m_target.transform.position - transform.position;
            diff.y = 0;
            GetComponent<CSpawnerAnimationEngine>().SetTarget(Vector3.Distance(m_target.transform.position, transform.position));
            // The Slerp factor is deltaTime times m_turnSpeed; at 60 fps with speed 5, each frame
            // covers about 8% of the remaining angle.
            transform.forward = Vector3.Slerp(transform.forward, diff.normalized, Time.deltaTime * m_turnSpeed);
        }
        else
        {
            GetComponent<CSpawnerAnimationEngine>().StopAim();
        }
        
    }

    public CActor Actor
    {
        get
        {
            // Looked up lazily and cached; Update and Shoot both depend on it.
            if(m_actor == null)
            {
                m_actor = CUnityUtils.ParentActor(transform);
            }
            return m_actor;
        }
    }
    /// <summary>
    /// Runs after each shot. It spends one round; when the cartridge empties, it ends the burst and
    /// schedules Reload after the cooldown. The muzzle index then wraps, so with 3 points it goes
    /// 0, 1, 2, 0.
    /// </summary>
    public void OnFire(GameObject obj)
    {
        m_currentCartridge--;
        if(m_currentCartridge <= 0)
        {
            IsOnCourse = false;
            CallAsync(m_cooldownSeconds, Reload);
        }
        m_currentSpawn = (m_currentSpawn + 1)%m_spawnPoints.Count;
    }

    
    
    
    //****
    // Server functions
    //***
    protected bool Shoot(Vector3 target)
    {
        var spawnpos = transform.position + Vector3.up * 5f;
        if(SpawnPoint != null) spawnpos = SpawnPoint.position;
        
        var diff = target - (spawnpos + FireOffset);
        
                
        // Rotated to face along diff, so the projectile heads for the target's cached position.
        var go = (GameObject)CNetwork.Instantiate(m_projectile, spawnpos, Quaternion.LookRotation(diff));
        
        var move = go.GetComponent<CStraightLineMovement>();
        var interaction = go.GetComponent<CInteractOnCollison>();
        var explode = go.GetComponent<CExplodeOnCollisionInteract>();
        if(move)
        {
            move.SetDistance(m_range*2f);
        }
        
        // Keeps the projectile from hitting the turret's parent and limits it to m_layers; this is
        // skipped when the turret has no parent.
        if(interaction && transform.parent != null)
        {
            interaction.AddIgnoredObject(transform.parent.gameObject);
            interaction.m_interactLayers = m_layers;
        }

        if(explode && transform.parent != null)
        {
            explode.AddIgnoredObject(transform.parent.gameObject);
            explode.m_interactLayers = m_layers;
        }

        // Gives the projectile's command holder the parent actor and m_attackInfo.
        go.GetRequiredComponent<CCommandHolder>().SetCommand(Actor, m_attackInfo);
        
        if(EventEngine) {EventEngine.TriggerEvent(EEvents.ON_START_ATTACKING);}
        // Shoot counts its own round here, so callers must not also call OnFire.
        OnFire(go);

        return true;
    }

    /// <summary>
    /// Receives the owner's target choice on the other peers.
    /// </summary>
    [CriticalRPC]
    protected void SetTargetRPC(CActor target)
    {
        m_target = target;
    }

    private void Reload()
    {
        m_currentCartridge = m_bulletsPerCartridge;
    }
}
