/*
 * Fires an inferno projectile from 1.5 units above the caster and, when it should reach its end,
 * spawns a fire wall there with direct fire damage and a burn. The end point is m_distance along
 * the inferno's forward, or the first wall hit between the caster and that point. The delay is the
 * distance divided by the inferno's speed. OnUse turns the caster to the mouse and, for mouse
 * control, locks turning until deploy or interrupt unlocks it.
 */
using UnityEngine;
using ActorMouseHelper;

public class CSkillFireWall : CCooldownSkill2, IRangedTool
{
	public GameObject m_fireWallPrefab;
	public int m_firewallDamage;
	public CHitInflictInfo m_firewallHit;
	public int m_damageOverHalfSecond;
	public float m_burnDuration;

	public float m_aiRangeHint = 4;

    protected IRulesSemaphore m_turnSemaphore;

    protected override void Awake()
    {
        base.Awake();
        m_turnSemaphore = Actor.GetSemaphore(new ERules[] { ERules.TURN });
    }

    protected override void OnUse()
    {
        ActorMouseExtensionMethods.InstantTurnToMouse(this, 0f);

        if (ActorMouseExtensionMethods.IsMouseControlled(this))
        {
            m_turnSemaphore.Lock();
        }
    }

	protected override void OnDeploy() 
	{
		//Tem que colocar esse cara inferno
		GameObject inferno = (GameObject) CNetwork.Instantiate(CGameDirector.GetInstance().SynergyFactory.GetInfernoPrefab(), transform.position + transform.up * 1.5f, transform.rotation);
		CInfernoActor actorInferno = inferno.GetComponent<CInfernoActor>();
		actorInferno.SetDamageType(Actor, EDamageType.FIRE);
		
		CStraightLineMovement sentidoInferno = inferno.GetComponent<CStraightLineMovement>();
		
		//Tempo do componente StraightLine chegar no alvo
		float timeToEnd = sentidoInferno.m_distance / sentidoInferno.m_speed;
		Vector3 infernoForward = inferno.transform.forward;
		Vector3 wallPos = transform.position + transform.up * 1.5f + infernoForward * sentidoInferno.m_distance;
		
		RaycastHit hit = CUnityUtils.WallsBetweenHit(transform.position, wallPos);
		
		// A zero hit point counts as nothing in the way. Otherwise the delay is shortened, so a
		// wall 4 units from the caster at speed 20 gives 0.2 s.
		if(hit.point != Vector3.zero)
		{
			wallPos = hit.point;
			timeToEnd = Vector3.Distance(wallPos, transform.position) / sentidoInferno.m_speed;
		}
		
		CallAsync(timeToEnd, new AsyncOp(() =>
		{
			GameObject wall = (GameObject) CNetwork.Instantiate(m_fireWallPrefab, wallPos, Quaternion.LookRotation(infernoForward));
			
			CCommandHolder cmdHolder = wall.GetComponent<CCommandHolder>();
			cmdHolder.AddCommand(new CDamageCmd(Actor, m_firewallDamage, EDamageType.FIRE, true, m_firewallHit));
		    cmdHolder.AddCommand(new CBurnDamageCmd(Actor, m_damageOverHalfSecond, m_burnDuration));
		}));

        // Turning is freed at deploy, before the delayed wall appears.
        m_turnSemaphore.Unlock();
    }

    protected override void OnInterrupt()
    {
        base.OnInterrupt();

        m_turnSemaphore.Unlock();
    }

    /// <summary>
    /// The AI reads this fixed hint rather than the inferno's real reach.
    /// </summary>
    public float GetRange()
    {
        return m_aiRangeHint;
    }

}
