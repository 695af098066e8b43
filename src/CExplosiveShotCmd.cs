/*
 * Fire shot that either tags its target with a delayed explosion or splashes fire damage around it
 * at once. A basic enemy that is neither an elite nor a tank shielded against Origin gets an
 * explosive tag. Any other target triggers an immediate overlap search around Origin that damages
 * up to m_maxKills nearby actors and plays an explosion effect. In both cases the target itself
 * then takes the base fire damage.
 */
using UnityEngine;

public class CExplosiveShotCmd : CBaseCmd
{
    /// <summary>
    /// Direct fire damage, dealt to the hit actor and to each neighbour on the immediate-splash
    /// path.
    /// </summary>
    public int m_baseDamage;
	/// <summary>
	/// Damage carried by the tag's delayed blast.
	/// </summary>
	public int m_damage;
	public int m_maxKills;
	public float m_radius;
	public float m_clock;
	public LayerMask m_layers;
	public CHitInflictInfo m_hit;
	public CHitInflictInfo m_explosionHit;

	/// <summary>
	/// Watch the argument order: p_explosiveDamage goes to m_damage and p_damage goes to
	/// m_baseDamage.
	/// </summary>
	public CExplosiveShotCmd(CActor source, int p_damage, int p_explosiveDamage, float p_radius, LayerMask p_layers, float p_clock, int p_maxKills, CHitInflictInfo p_hit, CHitInflictInfo p_explosionHit) : base(source){
		m_damage = p_explosiveDamage;
		m_radius = p_radius;
		m_clock = p_clock;
		m_layers = p_layers;
		m_maxKills = p_maxKills;
		m_hit = p_hit;
		m_explosionHit = p_explosionHit;
        m_baseDamage = p_damage;
	}

	public override void Execute(CActor actor){
        
        CEnemyActor ee = actor as CEnemyActor;

        bool makeExplosion = true;

        if (!actor.IsBasicEnemy())
            makeExplosion = false;

        // A tank whose shield protects it from Origin cannot be tagged.
        if (actor is CTankEnemyActor && ((CTankEnemyActor)actor).IsShieldProtected(Origin))
            makeExplosion = false;

        if (actor as CEnemyActor && ((CEnemyActor)actor).IsElite())
            makeExplosion = false;

        if (makeExplosion)
        {
            actor.ExternalExecute(new CExplosiveTagCmd(Source, this, m_damage, m_radius, m_layers, m_clock, m_maxKills, m_explosionHit));
        }
        else
        {
            Collider[] colliders = Physics.OverlapSphere(Origin, m_radius, m_layers.value);

            // The hit actor goes in first so the splash skips it, because it receives its own
            // damage at the end.
            System.Collections.Generic.List<GameObject> alreadyTouched = new System.Collections.Generic.List<GameObject>();
            alreadyTouched.Add(actor.gameObject);

            int maxKillCount = 0;

            foreach (Collider collider in colliders)
            {
                CActor target = collider.GetComponent<CActor>();
                if (target && !alreadyTouched.Contains(target.gameObject))
                {
                    CBaseCmd cmd = new CDamageCmd(Source, m_baseDamage, m_hit, EDamageType.FIRE);

                    // Splash damage reports the hit actor's position as its origin, not the
                    // shot's.
                    cmd.Origin = actor.transform.position;


                    maxKillCount++;
                    target.ExternalExecute(cmd);
                    
                    alreadyTouched.Add(collider.gameObject);
                }
                // The limit is checked after each collider, so with m_maxKills 3 the loop stops
                // once the third neighbour is damaged.
                if (maxKillCount >= m_maxKills)
                    break;

            }

            CFxManager.StaticPlay("Players/Rogue/CSExplosiveShotExplosion", actor.gameObject.transform.position);
        }

       
        actor.ExternalExecute(new CDamageCmd(Source, m_baseDamage, m_hit, EDamageType.FIRE));
	}
}
