/*
 * Timed attack that reads its target from the actor blackboard on Begin and forbids walking while
 * attacking. On deploy, on the owner only, it runs its command on the target actor if that actor
 * is within m_range. CancelAttack makes the next deploy do nothing.
 */
using UnityEngine;


public class CYetiAttack : CTimeBasedAttack {


	public override void Start ()
	{
		base.Start ();

		Actor.AddRule(ERules.WALK, CanWalk);
	}

    private bool m_cancel;

	public override void Begin ()
	{
		m_target = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));		
        m_cancel = false;

		Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
		base.Begin ();
	}

	protected override void Deploy ()
	{
        // The flag is cleared here, so one cancel skips exactly one deploy.
        if (m_cancel)
        {
            m_cancel = false;
            return;
        }
		
        if (m_target == null)
        {
            return;
        }

        if (!CNetwork.IsMine(this))
        {
            return;
        }
		
		CActor targetActor = m_target.GetComponent<CActor>();
		if (targetActor == null)
			return;
		
		// Range is checked at deploy time, so a target that walked away is missed.
		if (Vector3.Distance (transform.position, m_target.transform.position) > m_range)
			return;
		
		targetActor.ExternalExecute (GetCommand (Actor));
		
	}

    public void CancelAttack()
    {
        m_cancel = true;
    }

	private ERulesReturn CanWalk (ERules rule) {
		
		return (enabled ? (IsAttacking() ? ERulesReturn.NO : ERulesReturn.YES) : ERulesReturn.DONT_CARE);
		
	}

}
