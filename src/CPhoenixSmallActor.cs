/*
 * Drives a small phoenix enemy on the owning client, which uses its morph skill and turns toward
 * its target while its brain runs. When reborn, a possessed phoenix is handed back to the DM
 * actor. Otherwise it waits, then flies off in a horizontal direction chosen by wall raycasts.
 * Flight adds a forward move vector and locks walking, casting and turning through one rules
 * semaphore. Update later removes the vector, raises the stop event and unlocks. The semaphore is
 * fetched in Start, so flight relies on Start having run.
 */
using UnityEngine;

public class CPhoenixSmallActor : CSpecialEnemyActor 
{
	private CSkillSmallPhoenixMorph		m_morphSkill = null;
	public float						m_startFlyingFrame = 0;
	
	private bool		m_reborn = false;
	private bool		m_flying = false;
	public float		m_flySpeed = 5f;
	public float		m_flyTime = 3f;
	private float		m_flyTimer = 0;
	
	// Rules
	private IRulesSemaphore		m_semMorph = null;
	
	//////////////////////////////////////////////////////////////////////////////////////////////7
	
	protected override void Awake()
	{
		base.Awake();

		// Initialize skills state
		m_morphSkill = GetComponent<CSkillSmallPhoenixMorph>();
		if(m_morphSkill)
		{
			m_morphSkill.Reset();
		}
	}
	
	protected override void Start()
	{
		base.Start();
		// The three rules share one semaphore, so the single Lock in StartFlying and the single
		// Unlock at flight end cover all of them.
		m_semMorph = GetRules().GetSemaphore(new ERules[]{ ERules.WALK, ERules.CAST, ERules.TURN });
	}
	
	private void Update() 
	{
		// Only the owning client runs the behaviour and times the flight.
		if( ! CNetwork.IsMine(this) )
			return;
		
		if(IsDead())
			return;
		
		CPhoenixSmallBrain smallPhoenixBrain = GetComponent<CPhoenixSmallBrain>();
		if(smallPhoenixBrain.IsRunning())
		{
			FormChange();

			// Turn toward target
			Transform t = GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
			if(t)
			{
				Vector3 vDelta = t.position - transform.position;
				// Zeroing the height keeps the turn horizontal when the target stands higher or
				// lower.
				vDelta.y = 0;
				TurnTo(vDelta.normalized);
			}
		}
		
		// Flying
		if(m_flying)
		{
			m_flyTimer += Time.deltaTime;
			if(m_flyTimer > m_flyTime)
			{
				m_flying = false;
				// Pushes the reverse of the vector added in StartFlying, which cancels it as long
				// as forward has not changed since.
				m_motorEngine.AddMoveVector(-transform.forward * m_flySpeed);
				Actor.TriggerEvent(EEvents.PHOENIX_STOP_FLIGHT);
				m_semMorph.Unlock();
			}
		}
	}
	
	private void FormChange()
	{
		if(!m_morphSkill)
			return;
		
		if(m_morphSkill.CanUse())
		{
			m_morphSkill.Use();
			return;
		}
	}
	
	[CriticalRPC]
	protected void Reborn(int life, ESpawnOrigin origin, bool DmPossesed)
	{
		m_reborn = true;
		
		GetComponent<CSkillOwlLaser>().Reset();
		GetComponent<CGPLife>().SetLife(life);
		
		m_spawnOrigin = origin;
		
		// A possessed phoenix is released and immediately re-possessed, so it skips the automatic
		// flight below.
		if(DmPossesed)
		{
			CDMMain.GetDMModule<CDMMain>().GetDMActor().FinishPossession();
			CDMMain.GetDMModule<CDMMain>().GetDMActor().PossessThisCreep( this );
		}
		else
		{
			if(CNetwork.IsMine(this.gameObject))
			{
				// Start flight after a delay
				CallAsync(m_startFlyingFrame, delegate()
				{
					// Start flight at random direction
					StartFlying();
					
					// Trigger animation after a short delay ...
					CallAsync(0.2f, delegate()
					{	
						Actor.TriggerEvent(EEvents.PHOENIX_START_FLIGHT);
					});
				});
			}
		}
	}
	
	public bool IsReborn()
	{
		return m_reborn;
	}
	
	public void StartFlying()
	{
		m_flying = true;
		
		// Evaluate best linecast that don't hit any wall
		Vector3 vBestLinecast = transform.forward;
		{
			// Tries up to five random horizontal directions, each ray as long as speed times time
			// (5 × 3 = 15 with the defaults). The first direction that hits no wall is taken at
			// once. Otherwise the longest hit vector is kept, and if every hit is within one unit,
			// the current forward remains.
			for(int i=0; i<5; i++)
			{
				Vector3 vLinecast = Random.onUnitSphere.normalized;
				vLinecast.y = 0f;
				vLinecast.Normalize();
				
				RaycastHit hitWall;
				if(Physics.Raycast(transform.position, vLinecast, out hitWall, m_flySpeed * m_flyTime, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()))
				{
					// Select farthest wall
					if( (transform.position - hitWall.point).magnitude > vBestLinecast.magnitude )
					{
						vBestLinecast = transform.position - hitWall.point;
					}
				}
				else
				{
					// Select max value
					vBestLinecast = vLinecast * m_flySpeed * m_flyTime;
					break;
				}
			}
		}

		// Face fly direction
		Vector3 v = vBestLinecast;
		v.y = 0;
		InstantTurnTo(v.normalized);
		
		m_motorEngine.AddMoveVector(transform.forward * m_flySpeed);
		// Resetting the timer lets Update end the flight once m_flyTime has passed.
		m_flyTimer = 0;
		
		// Lock walking, casting and turning during flight
		m_semMorph.Lock();
	}
	
	protected override void SpecificPossessChanges()
	{
		base.SpecificPossessChanges();
		GetComponent<CPhoenixSmallBrain>().StopFleeing();
	}
	
	public override string GetActorName()
	{
		return "SmallPhoenix";
	}
}
