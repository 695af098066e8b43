/*
 * Area skill that slows the boss and turns the background red for the deploy delay. On deploy it
 * hits players around the boss and kills the other alive actors on enemy layers in range, each of
 * which then sets off a smaller blast on the players around it. OnEnd restores the speed and
 * removes the danger zone.
 */
using System.Collections.Generic;
using UnityEngine;

public class CBeholderEnergyExplosion : CCooldownSkill2
{
    public float m_explosionRadius = 12.0f;
    public float m_creepExplosionRadius = 6.0f;

	public float m_moveSpeedReduction;
	public GameObject m_mainCommandHolder;
	public GameObject m_creepCommandHolder;

    private CDangerZoneBasicRegister m_dangerZone;

    // Private vars
    List<GameObject> m_already = new List<GameObject>();

	public CBeholderEnergyExplosion()
	{
	}

    public override void Start()
    {
        base.Start();

        m_semaphore = Actor.GetRules().GetSemaphore(ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL);

        m_dangerZone = GetComponent<CDangerZoneBasicRegister>();
    }
	
    protected override void OnBegin()
    {
        base.OnBegin();

        Actor.AffectMoveSpeed(-m_moveSpeedReduction);

        GetComponent<CBaseEffectEngine>().SetBackgroundColor(Color.red, m_realDeployDelay);

        m_dangerZone.Activate();
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();

        // Cleared on each deploy. Explode appends every player it hits without checking, so a
        // player caught in several blasts is listed more than once.
        m_already.Clear();

        Explode(transform.position, m_explosionRadius, m_mainCommandHolder);
        

        Collider[] cols = Physics.OverlapSphere(transform.position, m_explosionRadius, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());

        cols = CGameplayUtilities.GetAliveActors(cols);

        for (int i = 0; i < cols.Length; i++)
        {
            // The boss's own collider is skipped so that its kill command does not hit itself.
            if (cols[i].gameObject == gameObject)
                continue;

            // If it is a creep, then explode too
            CActor act = cols[i].GetComponent<CActor>();
            if (act)
            {
                // A large fixed damage command from the boss, followed by a creep-radius blast at
                // that actor's position.
                CDamageCmd hit = new CDamageCmd(Actor, 100000);
                act.ExternalExecute(hit);

                Explode(act.transform.position, m_creepExplosionRadius, m_creepCommandHolder);
            }
        }
    }

    private void Explode(Vector3 pos, float radius, GameObject commandHolder)
    {
        // Only the first CBaseCmdUnity on the holder is used, whereas the projectile skills
        // collect all of them.
        Collider[] cols = Physics.OverlapSphere(pos, radius, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());

        cols = CGameplayUtilities.GetAliveActors(cols);

        for (int i = 0; i < cols.Length; i++) {
            CActor act = cols[i].GetComponent<CActor>();
            if (act)
            {
                m_already.Add(act.gameObject);
                act.ExternalExecute(commandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor));
            }
        }
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        // Adds back exactly the amount OnBegin subtracted.
        Actor.AffectMoveSpeed(m_moveSpeedReduction);

        m_dangerZone.Deactivate();
    }
}
