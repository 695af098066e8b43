/*
 * Performs an enemy leap attack. Begin faces the mouse when the enemy is possessed, otherwise the
 * best brawler target. Deploy lifts the collider center, pushes the actor forward with a push that
 * slows to a stop, and at once applies a command to every actor that can be hit along the leap.
 * End or interrupt put the collider center back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ActorMouseHelper;

public class CStalkerMeleeAttack : CClockedBrainTool, IRangedTool {
    public float m_range = 4f;
    public CCommandHolder m_commandHolder;
    public int m_endJumpFrame;

    private Transform m_target;
    private IRulesSemaphore m_semaphore;
    private float m_colliderFix;

    public void Start() {
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.ATTACK, ERules.CAST, ERules.ROLL, ERules.TURN });
    }

    public override void Use() {
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING);
        base.Use();
    }

    protected override void OnBegin() {
        if (((CEnemyActor)Actor).IsDMPossessed()) {
            this.InstantTurnToMouse();

        } else {
            // CanUse has already required a target in range for the non-possessed case.
            m_target = Actor.GetComponent<CBrawlerBrain>().GetBestTarget(m_range);
            Actor.InstantLookAt(m_target.transform.position);
        }
        m_colliderFix = GetComponent<CharacterController>().center.y;
        m_semaphore.Lock();
    }

    protected override void OnDeploy() {
        base.OnDeploy();

        CharacterController controller = GetComponent<CharacterController>();
        // Saves the collider height before moving the center to 30, so end and interrupt can
        // restore it.
        m_colliderFix = controller.center.y;
        controller.center = new Vector3(controller.center.x, 30f, controller.center.z);


        // Leap time runs from deploy to the landing frame at 24 per second, and distance is 5/3 of
        // the range; range 4 gives about 6.67 units.
        float movingTime = (m_endJumpFrame - m_deployDelayFrame) / 24f;
        float XDistance = m_range * 5f / 3f;

        // Start speed 2d/t with deceleration 2d/t² stops exactly at distance d; with t = 0.5 the
        // speed is about 26.7 and the deceleration about 53.3.
        float startSpeed = 2*XDistance/movingTime;

		float duraSquare = movingTime * movingTime;

		float startAccel = -2f * XDistance / duraSquare;
		float c = XDistance;

        Actor.Push(transform.forward, startSpeed, -startAccel, false, false, 0, false);

        // The sphere sits halfway along the leap with radius half its length, covering the whole
        // path.
        IList<CActor> actors = Actor.GetFaction().GetAllIHitInRange(transform.position + transform.forward * c / 2f, c / 2f);

        // One command instance is shared by every actor hit.
        CBaseCmd attackCommand = m_commandHolder.GetCommand();
		for(int i = 0; i < actors.Count; ++i) { 
			if(actors[i] != null) {
				actors[i].ExternalExecute(attackCommand);
			}
		}
    }

    protected override void OnEnd() {
        CharacterController controller = GetComponent<CharacterController>();
        controller.center = new Vector3(controller.center.x, m_colliderFix, controller.center.z);
        m_semaphore.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
    }

    protected override void OnInterrupt() {
        Reset();
        CharacterController controller = GetComponent<CharacterController>();
        controller.center = new Vector3(controller.center.x, m_colliderFix, controller.center.z);
        m_semaphore.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
    }

    public float GetRange() {
        return m_range;
    }

    /// <summary>
    /// A possessed enemy can always use the leap; otherwise it needs a target in range and the base
    /// check.
    /// </summary>
    public override bool CanUse() {
        if (((CEnemyActor)Actor).IsDMPossessed()) {
            return true;
        }

        if (Actor.GetComponent<CBrawlerBrain>().GetBestTarget(m_range) == null) {
            return false;
        }
        return base.CanUse();
    }
}
