/*
 * Base class for networked turrets. On the owner, Update accumulates time and, once more than
 * m_rateOfFire has passed and CanFire allows, asks the subclass's BeginFireSequence to fire,
 * resetting the timer only when that succeeds. Subclasses supply the actor and spawn point and
 * call Shoot. Shoot spawns a projectile facing the target, configures whichever movement and
 * collision components it has, sets its command from m_attackInfo and calls OnFire.
 */
using UnityEngine;

public abstract class CTurret : CCriticalComponent
{
    public GameObject   m_attackInfo;
    public GameObject   m_projectile;
    public float        m_range = 0;
    public float        m_rateOfFire = 0;
    public LayerMask    m_layers;

	protected float m_accTime;

    public abstract CActor Actor
    {
        get;
    }

    public abstract Transform SpawnPoint
    {
        get;
    }

	public virtual bool CanFire
	{
		get { return true; }
	}

	public virtual Vector3 FireOffset
	{
		get { return Vector3.zero; }
	}

    void Start()
    {
        if (CNetwork.IsMine(gameObject))
        {
            // Starting full lets the first shot happen on the first Update instead of after a
            // whole interval.
            m_accTime = m_rateOfFire;
        }
    }

    protected virtual void Update()
    {
        if (CNetwork.IsMine(gameObject))
        {
            m_accTime += Time.deltaTime;
            if (m_accTime > m_rateOfFire)
            {                    
                // Ver se pode atirar
                if (!CanFire)
                    return;

                if (BeginFireSequence())
                {
                    // A failed sequence leaves the timer full, so firing is retried every frame.
                    m_accTime = 0;
                }
            }
        }
    }

	public abstract bool BeginFireSequence();

	public virtual void OnFire(GameObject obj)
	{

	}

    protected bool Shoot(Vector3 target)
    {
        return Shoot(target, target);
    }

    protected bool Shoot(Vector3 target, Vector3 floorTarget)
    {
        // Falls back to 5 units above the turret when no SpawnPoint is given.
        Vector3 spawnPoint = transform.position + Vector3.up * 5.0f;
        if (SpawnPoint != null)
            spawnPoint = SpawnPoint.position;

        // FireOffset shifts only the aim, not where the projectile spawns.
        Vector3 direction = target - (spawnPoint + FireOffset);

        GameObject projectile = (GameObject) CNetwork.Instantiate(m_projectile, spawnPoint, Quaternion.LookRotation(direction));

        CStraightLineMovement straightMovement = projectile.GetComponent<CStraightLineMovement>();
		CQuadraticMovement quadraticMovement = projectile.GetComponent<CQuadraticMovement>();
		var ico = projectile.GetComponent<CInteractOnCollison>();
		var ecoi = projectile.GetComponent<CExplodeOnCollisionInteract>();
        if (straightMovement)
			straightMovement.SetDistance(m_range);

		if(quadraticMovement)
			quadraticMovement.SetTarget(floorTarget);

		// The projectile ignores the turret's parent and interacts only with m_layers.
		if(ico && transform.parent != null)
		{
			ico.AddIgnoredObject(transform.parent.gameObject);
			ico.m_interactLayers = m_layers;
		}

		if(ecoi && transform.parent != null)
		{
			ecoi.AddIgnoredObject(transform.parent.gameObject);
			ecoi.m_interactLayers = m_layers;
		}

        projectile.GetRequiredComponent<CCommandHolder>().SetCommand(Actor, m_attackInfo);

        if (EventEngine)
        {
            EventEngine.TriggerEvent(EEvents.ON_START_ATTACKING);
        }

		OnFire(projectile);
		return true;
    }
}
