using UnityEngine;

/**
 * CTimeBasedAttack. \n
 * Attacking system that regulates the action of attacking depending on the time passed. Tipically used to queue any attack that can miss.
 * This component is mean to be subclasses for the specific attack. So the classes must implement 
 *  the function Deploy to call the transversal method that check if the actor is attacking and executes counters and methods properly.
 */

public abstract class CTimeBasedAttack : CBaseAttack
{
	public int m_attackFrame = 7;

	protected CAsyncOpBundle m_bundle = new CAsyncOpBundle();
	protected float m_attackCount;

    protected bool m_deployGone;

    private bool destroyed = false;

	public virtual void Start()
	{
		Actor.AddRule(ERules.CAST, CanCast);
		// Starting the counter full lets the first attack fire without waiting a cycle.
		m_attackCount = m_attackRate;
	}

	public virtual void Update()
	{
		m_attackCount += Time.deltaTime;
        
		if (IsAttacking () && m_attackCount > m_attackRate) {
            Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
			
			// Deploy is delayed to the given animation frame at 24 fps: frame 7 fires about 0.29
			// seconds in.
			float time = m_attackFrame / 24.0f;
			m_bundle = CallAsync(time, delegate() {
				_Deploy(EEvents.ON_ATTACK_ANIMATION, this);
			});

            m_deployGone = false;
            // Reset only when an attack launches, so the rate counts between attacks.
            m_attackCount = 0f;
        }
	}

	public override void Begin ()
	{
        m_deployGone = false;
		m_attackState = EAttackStates.ON_COURSE;
	}

	public override void End ()
	{
        if (m_deployGone)
        {
            m_attackState = EAttackStates.IDLE;
            Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
        }
        else
        {
            // If End comes before the deploy, the attack keeps running one last loop until it
            // fires.
            m_attackState = EAttackStates.LAST_LOOP;
        }
	}

	public override void Interrupt ()
	{
		//Cancel async call and reset status
		m_bundle.Cancel();
		m_attackState = EAttackStates.IDLE;
		Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
	}

	protected abstract void Deploy();

	protected void _Deploy (EEvents p_id, object data) {
        if (IsAttacking ()) {
            // The critical roll happens per deploy, before Deploy reads it.
            m_criticalHit = (Random.value < m_criticalRate);

            m_deployGone = true;
            
            Deploy();

			Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);

            //Last loop means that it has to end when the animation was done, and not now
            if (m_attackState == EAttackStates.LAST_LOOP)
            {
                m_attackState = EAttackStates.IDLE;
                Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
            }
		}
	}

	//Can cast rule method
	private ERulesReturn CanCast (ERules rule) {
		
		// Blocks casting while attacking; a disabled component leaves the decision to other rules.
		return (enabled ? (IsAttacking() ? ERulesReturn.NO : ERulesReturn.YES) : ERulesReturn.DONT_CARE);
	}

    public void OnDestroy()
    {
        // The flag keeps the callback removal from running twice.
        if (!destroyed)
        {
            Actor.RemoveEventCallback(EEvents.ON_ATTACK_ANIMATION, _Deploy);
            destroyed = true;
        }
    }

}
