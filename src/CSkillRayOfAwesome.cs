/*
 * Channels a ray from the caster to the teammate it aims at, making that teammate invulnerable
 * while the ray lasts. A pool in m_currentValue drains while the ray is active and refills
 * otherwise, and it is serialized so remote copies can draw the ray width. Use charges for
 * m_chargeTime, then picks a target and locks the caster's attack, cast, grab, roll and interact
 * rules. Interrupt, death or an interrupt-all event cancels the charge, releases that lock and
 * removes the invulnerability.
 */
using ActorMouseHelper;
using UnityEngine;

public class CSkillRayOfAwesome : CBaseBrainTool
{
	public CTargetScaleInterpolate	m_rayMesh = null;
	public float		m_chargeTime = 0.0f;
	public GameObject	m_ballOfAwesome = null;
	public float		m_minToUse = 0.0f;
	
	public float m_maxDuration = 50.0f;
	public float m_regenRate = 5.0f;
	public float m_maxWidth = 2.0f;
	
	/// <summary>
	/// Applied to the target when the ray starts and stops; the EnterCommand and ExitCommand
	/// setters can replace the defaults set in Awake.
	/// </summary>
	private CBaseCmd	m_enterCommand = null;
	private CBaseCmd	m_exitCommand = null;
	
	[HideInInspector]
	public float	m_currentValue = 0.0f;

	private IRulesSemaphore	m_sem;
	
	private bool		m_isOnCourse = false;
	private bool		m_isCharging = false;
	/// <summary>
	/// A local, non-networked copy of m_rayMesh parented to the caster, so each client shows its
	/// own ray.
	/// </summary>
	private CTargetScaleInterpolate	m_ray = null;
	private CActor		m_target = null;
	
	private CCriticalComponent.CAsyncOpBundle m_bundle;
	
	public void Awake()
	{
		m_sem = Actor.GetRules().GetSemaphore(
			ERules.ATTACK,
			ERules.CAST,
			ERules.GRAB,
			ERules.ROLL,
			ERules.INTERACT
			);
		
		Actor.RegisterCallback(
			EEvents.ON_REVIVE,
			SetMaxValue
			);
		
		Actor.RegisterCallback(
			EEvents.ON_ZERO_LIFE,
			OnDeath
			);
		
		m_currentValue = m_maxDuration;
		
		m_ray = ((GameObject)GameObject.Instantiate(m_rayMesh.gameObject,
		                                               transform.position , Quaternion.identity)).GetComponent<CTargetScaleInterpolate>();
		m_ray.transform.parent = transform;
		m_ray.gameObject.SetActiveRecursively(false);
		
		m_ballOfAwesome.SetActiveRecursively(false);
		
		m_enterCommand = new CInvulnerableStatusCmd(Actor,9999,true);
		m_exitCommand = new CRemoveInvunerableStatusCmd(Actor);
		
		Actor.RegisterCallback(
			EEvents.INTERRUPT_ALL,
			(id, data) => Interrupt()
			);
	}


	public void Update()
	{
		// While idle the pool refills at m_regenRate per second up to m_maxDuration; for example,
		// 5 per second fills an empty pool of 50 in 10 seconds. While charging it neither drains
		// nor refills.
		if(!IsOnCourse())
		{
			m_currentValue = Mathf.Min(
				m_maxDuration,
				m_currentValue + Time.deltaTime*m_regenRate);
		}
		else if(!m_isCharging){
			// Once the ray is up the pool drains one unit per second, so a full pool of 50 lasts
			// 50 seconds before Interrupt is forced.
			m_currentValue = Mathf.Max(0.0f, m_currentValue-Time.deltaTime);
			
			if(m_currentValue <= 0.0f) {
				Interrupt();
			} else {
				SubSetRayWidth();
			}
		}

		// Non-owners resize the ray from m_currentValue, which Deserialize keeps updated.
		if(!CNetwork.IsMine(this))
		{
			if(m_ray.enabled)
			{
				SubSetRayWidth();
			}
		}
	}

	private void SubSetRayWidth ()
	{
		Vector3 tempVector = m_ray.transform.localScale;
		// Width scales with the remaining pool; for example, 25 of 50 with a max width of 2 gives
		// 1.
		tempVector.x = Mathf.Lerp(0.0f, m_maxWidth, m_currentValue/m_maxDuration);
		m_ray.transform.localScale = tempVector;
	}
	
	public override void Use()
	{
		if(!CanUse())
			return;

		Actor.TriggerEvent(EEvents.MAGE_RAY_OF_AWESOME_RELEASE);
		
		m_isOnCourse = true;
		m_isCharging = true;
		
		// The handle is kept so Interrupt can cancel a charge that has not finished.
		m_bundle = CallAsync(
							 m_chargeTime,
							 () => {
			Actor.TriggerEvent(EEvents.MAGE_RAY_OF_AWESOME_BEGIN);
			// If no target is found after charging, the skill stays on course and charging until
			// interrupted, and the rules stay unlocked.
			if(m_isOnCourse) {
				m_target = FindTarget();
				if(m_target) {
					StartRay();
					m_isCharging = false;
					m_sem.Lock();
				}
			}
		});
	}
	
	public override void Interrupt()
	{
		// Does nothing unless a charge or ray is active, so later interrupts from death or events
		// have no effect.
		if(!IsOnCourse()) return;
		
		if(m_bundle != null)
		{
			m_bundle.Cancel();
			m_bundle = null;
		}

		m_isOnCourse = false;
		m_sem.Unlock();
		
		ReleaseRay();
	}
	
	public override bool IsOnCourse()
	{
		return m_isOnCourse;
	}
	
	public override bool CanUse()
	{
		CActor target = FindTarget();
		if(null == target) return false;
		
		return !IsOnCourse() && (m_currentValue >= m_minToUse);
	}
	
	private void SetMaxValue(EEvents id, object data)
	{
		m_currentValue = m_maxDuration;
	}
	
	private void OnDeath(EEvents id, object data)
	{
		Interrupt();
	}
	
	private void StartRay()
	{
		SetEnableRay(true, m_target.transform);
		m_target.ExternalExecute(m_enterCommand);
	}
	
	private void ReleaseRay()
	{
		Actor.TriggerEvent(EEvents.MAGE_RAY_OF_AWESOME_END);

		// The end event fires even when the charge was cancelled before any target was picked.
		if(null == m_target) return;
		
		SetEnableRay(false, m_target.transform);
		m_target.ExternalExecute(m_exitCommand);
		m_target = null;
	}
	
	private CActor FindTarget()
	{
		Vector3 direction = transform.forward;

		Collider[] teamPlayers = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		
		if(this.IsMouseControlled())
			direction = this.GetMouseDirection().normalized;
		
		teamPlayers = CGameplayUtilities.GetAliveActors(teamPlayers);
		
		// The list includes the caster, so at least two living players are needed for a teammate
		// to exist.
		if(teamPlayers.Length <= 1) return null;
		
		CActor result = teamPlayers[0].GetComponent<CActor>();
		float angle = CLinearAlgebra.PlanifiedAngle(
            direction,
            (teamPlayers[0].transform.position - transform.position).normalized);
		
		float dist = Vector3.Distance(transform.position, teamPlayers[0].transform.position);
		
		for(int i = 1; i < teamPlayers.Length; ++i)
		{
			if(teamPlayers[i].GetComponent<CActor>() == Actor)
				continue;
			
			// If the first entry was the caster, the next other player becomes the baseline
			// without comparison.
			if(result == Actor)
			{
				result = teamPlayers[i].GetComponent<CActor>();
				angle = CLinearAlgebra.PlanifiedAngle(
                    direction,
                    (teamPlayers[i].transform.position - transform.position).normalized);
				dist = Vector3.Distance(transform.position, teamPlayers[i].transform.position);
			}
			else
			{
				float angleCandidate = CLinearAlgebra.PlanifiedAngle(
                    direction,
                    (teamPlayers[i].transform.position - transform.position).normalized);
				// A candidate must have a smaller angle to win. If its angle is within 15 of the
				// current best, it must also be closer. For example, with the best at angle 20 and
				// distance 30, a candidate at angle 10 and distance 40 loses, while one at angle 2
				// wins at any distance.
				if(angleCandidate < angle)
				{
					float distCandidate = Vector3.Distance(transform.position, 
					                                       teamPlayers[i].transform.position);
					
					if(Mathf.Abs(angleCandidate - angle) < 15.0f) {
						if(distCandidate < dist) {
							result = teamPlayers[i].GetComponent<CActor>();
							angle = angleCandidate;
							dist = distCandidate;
						}
					} else {
						result = teamPlayers[i].GetComponent<CActor>();
						angle = angleCandidate;
						dist = distCandidate;
					}
				}
			}
		}
		
		if(result == Actor) return null;
		
		return result;
	}
	
	public override bool HasSomethingToSerialize() { return true; }
	
	/// <summary>
	/// BitStream.Serialize reads or writes depending on the stream's direction, so the same call
	/// both sends and receives the pool value.
	/// </summary>
	public override void Serialize(BitStream bts)
	{
		base.Serialize(bts);
		bts.Serialize(ref m_currentValue);
	}
	
	public override void Deserialize(BitStream bts)
	{
		base.Deserialize(bts);
		bts.Serialize(ref m_currentValue);
	}
	
	public void SetRayColor(Color p_color)
	{
		CNetwork.Call("SetRayColorRPC", this, RPCMode.AllBuffered, p_color);
	}
	
	[CriticalRPC]
	protected void SetRayColorRPC(Color p_color)
	{
		if(m_ray)
		{
			// The ray is briefly activated because GetComponentInChildren skips inactive objects,
			// then hidden again.
			m_ray.gameObject.SetActiveRecursively(true);
			var line = m_ray.GetComponentInChildren<LineRenderer>();
			if(line)
			{
				line.materials[0].SetColor("_TintColor",p_color);
			}
			m_ray.gameObject.SetActiveRecursively(false);
		}
	}
	
	protected void SetEnableRay(bool p_enable, Transform p_target)
	{
		// Sent to all current clients without buffering, unlike the colour RPC.
		CNetwork.Call("SetEnableRayRPC", this, RPCMode.All, p_enable, p_target);
	}
	
	[CriticalRPC]
	protected void SetEnableRayRPC(bool p_enable, Transform p_target)
	{
		if(p_enable)
		{
			m_ray.RPC_SetTargets(m_ballOfAwesome.transform, p_target);
		}
		m_ballOfAwesome.SetActiveRecursively(p_enable);
		m_ray.gameObject.SetActiveRecursively(p_enable);
	}
	
	public CBaseCmd	EnterCommand
	{
		set { m_enterCommand = value; }
	}
	
	public CBaseCmd	ExitCommand
	{
		set { m_exitCommand = value; }
	}
}
