/*
 * Cooldown-skill form of the dragon breath. A target must be supplied through SetTarget before
 * deploy. OnDeploy stops turning and spawns a networked ball at the target's floor position, plus
 * a beam stretched from the head, or from this transform, to the ball. The ball follows the target
 * and lives for the inherited m_endDelay. While the skill runs, Update interrupts it once the ball
 * falls behind the dragon. OnInterrupt raises the breath-end event and destroys whichever of the
 * ball and beam still exist.
 */
using UnityEngine;

public class CDragonDMBreath : CCooldownSkill2, INeedTargetObject
{
    public GameObject m_dragonHead;
    public GameObject m_dragonBreathPrefab;
    private GameObject m_dragonBreath;

    public GameObject m_dragonBallPrefab;
    private GameObject m_dragonBall;

    public float m_breathSpeed;
    public float m_minDist;

    private GameObject m_target;

    private IRulesSemaphore m_sem;




	void Update () 
    {
        if (IsOnCourse() && m_dragonBall)
        {
            // Because transform.forward has length one, this is true once the ball's offset,
            // dotted with forward, drops below 0.5, which includes a ball straight to the side.
            if(Vector3.Distance(m_dragonBall.transform.position, transform.position) < Vector3.Distance(m_dragonBall.transform.position, transform.position + transform.forward))
            {
                Debug.Log("Interrupt");
                Interrupt();
            }
        }
	}

    protected override void OnDeploy()
    {
        // With no target, the method returns before base.OnDeploy, so none of the base deploy
        // steps run.
        if(m_target == null)
        {
            return;
        }
        base.OnDeploy();
        Actor.StopTurning();
        FireBreath();
    }

    private void FireBreath()
    {
        m_dragonBall = (GameObject)CNetwork.Instantiate(m_dragonBallPrefab, CUnityUtils.ProjectOnFloor(m_target.transform.position), Quaternion.identity);
        // Beam
        m_dragonBreath = (GameObject)CNetwork.Instantiate(m_dragonBreathPrefab, transform.position, Quaternion.identity);

        var followTarget = m_dragonBall.GetComponent<CFollowTarget>();
        followTarget.SetTarget(m_target.transform);
        followTarget.m_speed = m_breathSpeed;
        followTarget.SetMinDistTarget(this.Actor.gameObject);
        followTarget.m_minDist = m_minDist;

        var dragonBreathBallActor = m_dragonBall.GetComponent<CDragonBreathBallActor>();
        dragonBreathBallActor.SetRay(m_dragonBreath);
        dragonBreathBallActor.SetDragonActor(Actor);
        // The ball's lifetime comes from the inherited m_endDelay.
        dragonBreathBallActor.m_lifeTime = m_endDelay;

        var targetScale = m_dragonBreath.GetComponent<CTargetScaleInterpolate>();
        if (m_dragonHead)
        {
            targetScale.SetTargets(m_dragonHead.transform, m_dragonBall.transform);
        }
        else
        {
            targetScale.SetTargets(transform, m_dragonBall.transform);
        }
        m_dragonBreath.transform.parent = m_dragonBall.transform;
    }

    public void SetTarget(GameObject go)
    {
        m_target = go;
    }

    protected override void OnInterrupt()
    {
        base.OnInterrupt();
         Actor.TriggerEvent(EEvents.DRAGON_BOSS_BREATH_ATTACK_END);
        if (m_dragonBreath)
        {
            CNetwork.Destroy(m_dragonBreath);
        }
        if (m_dragonBall)
        {
            CNetwork.Destroy(m_dragonBall);
        }
    }
}
