/*
 * Fires a ring of projectiles from the mind flayer, either all at once or one after another.
 * OnDeploy rolls a die to choose a straight burst, a zig-zag burst or a timed sequence, and
 * buffered RPCs send the movement setup to every client. CanUse requires cast rights and a clear
 * shared mind flayer cooldown. Without a CDMCommanderFrag, it also needs a living player within
 * the range band.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class CSkillMindFlayerRangedAttack : CCooldownSkill2
{
	public GameObject m_projectile = null;
	public GameObject m_commandHolder = null;

	public float m_range = 30.0f;
	public float m_minRange = 15.0f;

	public float m_betweenConsecutiveProjectiles = 0.1f;

	public int m_projCount = 8;

	public float m_coverAngle = 360.0f;

	public bool m_hasConsecutive = true;

	public override void Start()
	{
		base.Start();
		if(!((CMiniBossActor)Actor).IsCommander())
		{
			Reset();
		}
	}

	protected override void OnDeploy()
	{
		// With consecutive shots enabled the roll spans 0 to 3: below 1 gives a straight burst, 1
		// to 2 a zig-zag burst, and above 2 the timed sequence. Without them the roll shifts to -1
		// to 2, so it is always a burst, straight two times in three.
		float dice = UnityEngine.Random.value*3; // [0,1]*3

		if(!m_hasConsecutive) --dice;

		if(dice <= 2)
		{
			//Spawns projectiles
			for(int i = 0; i < m_projCount; ++i)
			{
				// Projectile i is yawed by m_coverAngle/m_projCount*i, which gives 45 degree steps
				// for 8 projectiles over 360.
				GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile,
				                                                  transform.position+
				                                                  transform.up*1.0f,
				                                        
				                                                  Quaternion.Euler(
					0.0f,
					m_coverAngle/m_projCount*i,
					0.0f));

			
				projectile.GetComponent<CCommandHolder>().SetCommand(
					m_commandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor));

				projectile.transform.position += projectile.transform.forward*2.0f;

				// Buffered, so clients that join later still enable the same movement on this
				// projectile.
				CNetwork.Call("SetupMovement", this, RPCMode.AllBuffered, projectile, dice);
			}
		}
		else
		{
			StartCoroutine("ConsecutiveProjectile");
		}

		base.OnDeploy();
	}

	public override bool CanUse()
	{
		if(!Actor.CanAnd(ERules.CAST)) return false;
		
		if(((CMindFlayerActor)Actor).MindFlayerIsOnCooldown())
			return false;

		// Targets in range are required only when no CDMCommanderFrag component is on this object.
		if(!GetComponent<CDMCommanderFrag>())
		{
			CActor[] inRange = FindTargetsInRange();
			if(inRange.Length == 0) return false;
		}

		return base.CanUse();
	}

	/// <summary>
	/// Returns living players whose distance lies strictly between m_minRange and m_range.
	/// </summary>
	public CActor[] FindTargetsInRange()
	{
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		List<CActor> inRange = new List<CActor>();
		
		foreach(var p in players)
		{
			CActor pActor = p.GetComponent<CActor>();
			if(pActor && !pActor.IsDead()
			   && Vector3.Distance(pActor.transform.position, transform.position) > m_minRange
			   && Vector3.Distance(pActor.transform.position, transform.position) < m_range)
			{
				inRange.Add(pActor);
			}
		}

		return inRange.ToArray();
	}

	/// <summary>
	/// Spawns the ring one projectile at a time, waiting m_betweenConsecutiveProjectiles between
	/// shots, with every shot moving straight.
	/// </summary>
	private IEnumerator ConsecutiveProjectile()
	{
		for(int i = 0; i < m_projCount; ++i)
		{
			GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile,
			                                                  transform.position + transform.up*1.0f,
			                                                  Quaternion.Euler(0.0f, m_coverAngle/m_projCount*i, 0.0f)
			                                                  );
						
			projectile.GetComponent<CCommandHolder>().SetCommand(
					m_commandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor));

			CNetwork.Call("SetupConsecutive", this, RPCMode.AllBuffered, projectile);
			
			yield return new WaitForSeconds(m_betweenConsecutiveProjectiles);
		}
	}

	[CriticalRPC]
	protected void SetupMovement(GameObject projectile, float dice)
	{
		// Straight movement covers m_range; zig-zag movement covers twice that.
		if(dice < 1){
			CStraightLineMovement mov = projectile.GetComponent<CStraightLineMovement>();
			if(mov)
			{
				mov.enabled = true;
				mov.SetDistance(m_range);
			}
		}
		else
		{
			CZigZagLinearMovement mov = projectile.GetComponent<CZigZagLinearMovement>();
			if(mov)
			{
				mov.enabled = true;
				mov.SetDistance(m_range*2.0f);
			}
		}
	}

	[CriticalRPC]
	protected void SetupConsecutive(GameObject projectile)
	{
		// In this path the 2 unit forward push happens here on each client, not on the spawner as
		// in the burst.
		projectile.transform.position += projectile.transform.forward*2.0f;
		CStraightLineMovement mov = projectile.GetComponent<CStraightLineMovement>();
		if(mov)
		{
			mov.enabled = true;
			mov.SetDistance(m_range);
		}
	}
}
