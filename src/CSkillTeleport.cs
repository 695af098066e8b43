/*
 * A teleport tool driven by a chain of timed callbacks. Use locks attack, cast, walk and turn,
 * raises disappear, waits, moves to the target from SetTarget, raises appear, then unlocks and
 * enters cooldown. m_bundle holds the pending step so Interrupt, Reset and ForceReady can cancel
 * it and GetCurrentTime can read it. m_toolState moves from WORKING to ON_COOLDOWN to IDLE, and
 * because Awake calls Reset, the tool starts on cooldown.
 */
using UnityEngine;

public class CSkillTeleport : CBaseBrainTool, ICooldownTool, INeedTarget
{
	public int m_disappearFrame;
	public float m_disappearedDelay;
	public int m_reappearFrame;
	public int m_endTeleportFrame;

	public float m_cooldown;

	protected IRulesSemaphore m_sem;
	protected Collider[] m_colliders;

	protected EClockedToolState m_toolState;
	private CAsyncOpBundle m_bundle;

	/// <summary>
	/// Zero means no target, and CanUse refuses until SetTarget supplies another value.
	/// </summary>
	private Vector3 m_target = Vector3.zero;

	private void Awake()
	{
		Actor.RegisterCallback(EEvents.INTERRUPT_ALL, (id, data) =>
		{
			Interrupt();
		});

		m_colliders = gameObject.GetComponentsInChildren<Collider>();

		m_sem = Actor.GetSemaphore( new ERules[] {
            ERules.ATTACK,
			ERules.CAST,
			ERules.WALK,
			ERules.TURN});
		Reset();
	}
	
	public override void Use()
	{
		//Se eu não sou o dono dessa classe sai fora - mitigar erros

		if(!CNetwork.IsMine(this))
			return;

		if ( !CanUse() )
			return;

		m_toolState = EClockedToolState.WORKING;
		
		Actor.TriggerEvent(EEvents.START_BREEDER_DISAPPEAR);

		m_sem.Lock();

		m_bundle = CallAsync(m_disappearFrame, new AsyncOp( () => 
		{
			Actor.TriggerEvent(EEvents.BREEDER_DISAPPEAR);

			m_bundle = CallAsync(m_disappearedDelay, new AsyncOp( () => 
			{
				Teleport();

				m_bundle = CallAsync(m_reappearFrame, new AsyncOp( () => 
				{
					Actor.TriggerEvent(EEvents.BREEDER_APPEAR);
					
					m_bundle = CallAsync(m_endTeleportFrame, new AsyncOp( () => 
					{
						m_sem.Unlock();
						EnterCooldown();
					}));
				}));
			}));
		}));
	}

    private void EnterCooldown()
	{
		m_toolState = EClockedToolState.ON_COOLDOWN;
        m_bundle = CallAsync(m_cooldown, new AsyncOp(() => { m_toolState = EClockedToolState.IDLE; }));
	}

	public override void Interrupt()
	{
		// Only a teleport in progress is cut short. Its pending step is cancelled, the rules are
		// unlocked and cooldown starts, so the actor is not left locked.
		if(IsOnCourse())
		{
			if(m_bundle != null)
			{
				m_bundle.Cancel();
				m_bundle = null;
			}

			m_sem.Unlock();
			EnterCooldown();
		}
	}

	public virtual void Reset()
	{
		// Skipped during a teleport so the running chain and its lock are kept.
		if ( IsOnCourse() )
			return;

		if(m_bundle != null)
		{
			m_bundle.Cancel();
			m_bundle = null;
		}
		EnterCooldown();
	}

    public void ForceReady()
    {
        if (IsOnCourse())
            return;

        if (m_bundle != null)
        {
            m_bundle.Cancel();
            m_bundle = null;
        }
        m_toolState = EClockedToolState.IDLE;
    }
	
	public override bool IsOnCourse()
	{
		return m_toolState == EClockedToolState.WORKING;
	}
	
	public override bool CanUse()
	{
		if(m_target == Vector3.zero)
			return false;

		return m_toolState == EClockedToolState.IDLE;
	}
	
	public EClockedToolState GetToolState()
	{
		return m_toolState;
	}
	
	private void Teleport()
	{
		Vector3 floor = CUnityUtils.ProjectOnFloor(m_target);
		// If the target projects onto a floor, the actor moves to the target itself. Otherwise it
		// lands 3 units back from the wall hit toward the actor: from (0,0,0) with a hit at
		// (10,0,0), finalPos is (-10,0,0), giving (7,0,0) before the floor projection.
		if(floor != Vector3.zero)
		{
			transform.position = m_target;
		}
		else
		{
			var raycast = CUnityUtils.WallsBetweenHit(transform.position, m_target);

			Vector3 finalPos = transform.position - raycast.point;
			transform.position = CUnityUtils.ProjectOnFloor(raycast.point + finalPos.normalized * 3.0f);
		}
	}
	
	public float GetCooldown()
	{
		return m_cooldown;
	}
	
	public void SetCooldown(float newCooldown)
	{
		m_cooldown = newCooldown;
	}
	
	CActor ICooldownTool.Actor
	{
		get { return Actor; }
	}
	
	public void SetTarget(Vector3 target)
	{
		m_target = target;
	}
	
	public float GetCurrentTime()
	{
		// Returns 0 when idle. Otherwise it returns the time left on the pending step, such as the
		// rest of the cooldown.
		if(m_toolState == EClockedToolState.IDLE)
			return 0;
		
		return m_bundle.TimeLeft();
	}
}
