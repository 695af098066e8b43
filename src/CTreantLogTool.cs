/*
 * Cooldown skill that fires a log projectile straight ahead, switching to the berserk prefab once
 * the actor has entered berserk. A semaphore over walking, attacking, grabbing, riding, rolling
 * and casting is locked at begin and released at end. At deploy, each command component on
 * m_commandHolder becomes a command for this actor and is given to the spawned projectile,
 * together with the speed and range.
 */
using UnityEngine;
using System.Collections.Generic;

public class CTreantLogTool : CCooldownSkill2 
{

    public GameObject m_spawnPoint;
    public GameObject m_projectile;
    public GameObject m_berserkProjectile;
    public GameObject m_commandHolder;

    public float m_range = 30.0f;
    public float m_speed = 30.0f;

    private bool m_onBerserk = false;

	protected IRulesSemaphore m_logSemaphore;



    protected override void Awake()
    {
        base.Awake();
        // Only ever set to true here, so once berserk starts, every later deploy uses the berserk
        // prefab.
        Actor.RegisterCallback(EEvents.ENTER_BERSERK, delegate(EEvents id, object data)
        {
            m_onBerserk = true;
        });


		m_logSemaphore = Actor.GetSemaphore(new ERules[]{ERules.WALK,ERules.ATTACK,ERules.GRAB,ERules.RIDE, ERules.ROLL,ERules.CAST});
    }

	protected override void OnBegin ()
	{
		base.OnBegin ();
		m_logSemaphore.LockIfFree();
	}

	public float GetRealRange()
	{
		return m_range;
	}
    
	
    protected override void OnDeploy()
    {
        base.OnDeploy();
        GameObject commander;
        Quaternion rotation = transform.rotation;
        // The flag is read at deploy time, not at begin.
        GameObject prefab = (m_onBerserk)? m_berserkProjectile : m_projectile;
        commander = (GameObject)CNetwork.Instantiate(prefab, m_spawnPoint.transform.position, rotation);
        List<CBaseCmd> m_cmdList = new List<CBaseCmd>();
        CBaseCmdUnity[] commandsUnity = m_commandHolder.GetComponents<CBaseCmdUnity>();
        foreach(CBaseCmdUnity c in commandsUnity)
        {
            CBaseCmd command = c.GetCommand(Actor);
            m_cmdList.Add(command);
        }
        commander.GetComponent<CCommandHolder>().AddCommands(m_cmdList);
        commander.GetComponent<CCommandHolder>().SetCommandSource(Actor);
        // Speed and range are applied only when the prefab has straight-line movement.
        CStraightLineMovement slm = commander.GetComponent<CStraightLineMovement>();
        if (slm)
        {
            slm.SetSpeedAndDistance(m_speed, m_range);
        }
    }

	protected override void OnEnd ()
	{
		base.OnEnd ();
		m_logSemaphore.UnlockIfNotFree();
	}

}
