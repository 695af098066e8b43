/*
 * Thrown treant axe that homes on a random living player, turns back on each treant interaction
 * hit, and bounces off walls or other axes at a right angle. Each bounce or interaction retarget
 * costs it m_damageOnBounce health, and with no player or treant to chase it takes 200000 damage.
 * Only composite and damage commands reach it.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeProjectileActor")]
public class CTreantAxeProjectileActor : CActor
{
    private CActor              m_treantActor;
    public int                  m_damageOnBounce = 15; 
    
    private CMoveToTarget       m_moveTarget;
    private bool                m_canBounce = true;
    
    protected override void Awake ()
    {
        base.Awake();
        RegisterCallback(EEvents.INTERACTION_HIT,OnTreantInteration);    
        
        m_moveTarget = GetComponent<CMoveToTarget>();
    }
    
    private void Update()
    {
        GameObject target = m_moveTarget.GetTarget();
        if (target)
        {
            CActor actor = target.GetComponent<CActor>();
            if (actor)
            {
                // Enemies and dead actors are dropped as targets, and retargeting here costs no
                // health.
                if (actor is CEnemyActor || actor.IsDead())
                    AquireTarget(false);
            }
        }
        else
            AquireTarget(false);
    }

    public override EExecuteReturn FilterExecute (CBaseCmd command)
    {
         if ( command is ICompositeCmd )
            return EExecuteReturn.CONTINUE;

        if (command is CDamageCmd)
            return EExecuteReturn.CONTINUE;

        return EExecuteReturn.STOP;
    }
    
    void OnTriggerEnter(Collider col)
    {
        // m_canBounce blocks further bounces for 0.3 seconds after each one.
        if (!m_canBounce)
            return;
        
        if (CUnityUtils.CompatibleLayer(col.gameObject.layer, CGameDirector.GetInstance().GetLayerRepository().m_wallLayers))
        {
            Bounce(col);
        }
        else if (col.GetComponent<CTreantAxeProjectileActor>())
        {
            Bounce(col);
        }
    }

    void Bounce(Collider col)
    {        
        // The direction toward the nearest point of the hit collider, flattened onto the ground
        // plane, serves as the surface normal.
        Vector3 normal = col.ClosestPointOnBounds(transform.position) - transform.position;
        normal.y = 0;
        normal.Normalize();

        float x0 = normal.x;
        float y0 = normal.y;
        float z0 = normal.z;

        // (-z, y, x) with y at zero turns the normal 90 degrees about the vertical axis, so the
        // axe slides along the surface; for example, normal (1,0,0) gives forward (0,0,1).
        Vector3 result = new Vector3(-z0, y0, x0);
        transform.forward = result.normalized;

        TakeDamage(m_damageOnBounce,true);
        m_canBounce = false;
        CallAsync(0.3f,new AsyncOp(delegate()
        { 
            m_canBounce = true; 
        }));
    }
    
    private void OnTreantInteration(EEvents id,object data)
    {
        AquireTarget(true);
    }
        
    private void AquireTarget(bool takeDamage)
    {
        Collider target = null;
        Collider[] aliveHeroes = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        aliveHeroes = CGameplayUtilities.GetAliveActors(aliveHeroes);

        if (aliveHeroes.Length > 0)
        {
            // Random.Range with ints excludes the upper bound, so the index is always valid.
            target = aliveHeroes[ Random.Range(0, aliveHeroes.Length)];
        }        
        else if (m_treantActor)
        {
            target = m_treantActor.collider;
        }

        
        if (target != null)
        {
            m_moveTarget.MoveTo(target.gameObject);
        
            // Rotating forward toward its opposite by up to PI flips the mover's facing by 180
            // degrees.
            m_moveTarget.transform.forward = Vector3.RotateTowards(transform.forward, -transform.forward, Mathf.PI, 0 );
            
            if (takeDamage)
                TakeDamage(m_damageOnBounce, true);
            
            CallAsync(0.5f, new AsyncOp(delegate()
            {
                // After half a second the hit list is cleared so targets already hit can be hit
                // again.
                GetComponent<CInteractOnCollison>().ClearHitted();
            }));
        }
        else
        {
            // With no target at all, a damage command for 200000 is executed, which FilterExecute
            // lets through.
            ExternalExecute(new CDamageCmd(Actor, 200000));
        }
    }
    
    public void SetTreantActor(CActor actor)
    {
        m_treantActor = actor;
    }
}
