/*
 * Moves the mind flayer in a straight line toward a chosen point while a confusion cloud stretches
 * behind it. SetTarget must fix the point before deploy, and a zero target position means no
 * target. While m_work is set, Update slides the actor toward the point each frame. OnEnd restores
 * colliders and clears the target, and both OnEnd and OnInterrupt release the turn and walk lock.
 */
using UnityEngine;

public class CSkillMindFlayerConfusionTrail : CCooldownSkill2, INeedTarget
{
	public GameObject m_baseBallPrefab = null;

	public GameObject m_areaPrefab = null;
	public GameObject m_feedback = null;
	public GameObject m_cloudInfo = null;

	public float m_range = 0.0f;
	public float m_speed = 0.0f;

	private GameObject m_ball = null;
	private GameObject m_area = null;

	private Vector3 m_targetPosition;
	private float m_teleportDistance;

	private bool m_work = false;

	private IRulesSemaphore m_turnSemaphore;

	public override void Start()
	{
		base.Start();
		// Only the commander keeps its starting state; other mini bosses call Reset on start.
		if(!((CMiniBossActor)Actor).IsCommander())
		{
			Reset();
		}
		
		m_turnSemaphore = Actor.GetSemaphore(ERules.TURN, ERules.WALK);
		
	}

	private void Update()
	{
		if(m_work && m_targetPosition != Vector3.zero)
		{
			transform.position +=
				(m_targetPosition - transform.position).normalized * m_speed * Time.deltaTime;
		}
	}

	protected override void OnDeploy()
	{
		// Without a target set through SetTarget the skill does nothing, and base.OnDeploy is
		// skipped as well.
		if(m_targetPosition == Vector3.zero) return;

		m_work = true;

		m_teleportDistance = (m_targetPosition - transform.position).magnitude;
		// The end delay equals the travel time; for example, 12 units at speed 6 gives 2 seconds,
		// and the cloud area then lives twice that, 4 seconds.
		m_endDelay = m_teleportDistance / m_speed;

		Actor.InstantLookAt(m_targetPosition);
		m_turnSemaphore.Lock();

		m_ball = (GameObject)CNetwork.Instantiate(m_baseBallPrefab, transform.position, Quaternion.identity);
		m_area = (GameObject)CNetwork.Instantiate(m_areaPrefab, transform.position, Quaternion.identity);

		// The area stretches between the actor and the ball spawned at the starting point, and
		// carries the command built from the m_cloudInfo template.
		m_area.GetComponent<CTargetScaleInterpolate>().SetTargets(transform, m_ball.transform);
		m_area.GetComponent<CInteractOnCollison>().ClearHitted();
		m_area.GetComponent<CDelayedDestroy>().Activate(m_endDelay * 2.0f);
		m_area.GetComponent<CCommandHolder>().SetCommand(m_cloudInfo.GetComponent<CBaseCmdUnity>().GetCommand(Actor));


		// Colliders stay off for the whole trail and are turned back on in OnEnd.
		Collider[] colls = GetComponents<Collider>();
		foreach(var c in colls) c.enabled = false;

		m_feedback.SetActiveRecursively(true);

		base.OnDeploy();
	}

	protected override void OnEnd()
	{
		CNetwork.Destroy(m_ball);

		Actor.TriggerEvent(EEvents.MIND_FLAYER_CONFUSION_TRAIL_END);

		m_feedback.SetActiveRecursively(false);
		Collider[] colls = GetComponents<Collider>();
		foreach(var c in colls) c.enabled = true;

		// Clearing the target stops Update from moving the actor, and makes a later deploy without
		// SetTarget do nothing.
		m_targetPosition = Vector3.zero;

		m_work = false;
		if(!m_turnSemaphore.IsFree()){
			m_turnSemaphore.Unlock();
		}

		base.OnEnd();
	}

	protected override void OnInterrupt()
	{
		if(!m_turnSemaphore.IsFree()){
			m_turnSemaphore.Unlock();
		}
		m_work = false;
		base.OnInterrupt();
	}

	public override bool CanUse()
	{
		if(!Actor.CanAnd(ERules.CAST)) return false;
		
		if(((CMindFlayerActor)Actor).MindFlayerIsOnCooldown())
			return false;
		
		return base.CanUse();
	}
	
	public void SetTarget(Vector3 position)
	{
		// Clamps the target to m_range; for example, with range 10, a point 20 units away becomes
		// the point 10 units along the same direction.
		if(Vector3.Distance(position,transform.position)>m_range)
		{
			m_targetPosition = transform.position + ((position-transform.position).normalized*m_range);
		}
		else
		{
			m_targetPosition = position;
		}
		
		RaycastHit hit;
		Vector3 dif = m_targetPosition - transform.position;
		if(Physics.Raycast(transform.position,dif.normalized,out hit,dif.magnitude,
		                   CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()))
		{
			// A wall in the way pulls the target back to 2 units short of the hit point.
			m_targetPosition = hit.point - dif.normalized * 2;
		}
	}
	
}
