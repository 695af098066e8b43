using System;
using Behave.Runtime;
using UnityEngine;

/// <summary>
/// Collection of various behaviours that any AI brain can use via behave unity
/// </summary>
public class CAllBehaviours
{

    /// <summary>
    /// Check if brain should reverse back to the hero after a certain distance from the hero
    /// </summary>
    public static BehaveResult ShouldRunBackAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, Transform activePlayer, float patrolOffset, ref bool commingBack, float patrolDistance)
    {
        // The reference point sits patrolOffset ahead of the player along their facing, so the bot
        // ranges around where the player is heading rather than the player itself.
        Vector3 distancePoint = activePlayer.position + activePlayer.forward * patrolOffset;
        float distanceFromPlayer = Vector3.Distance(agent.transform.position, distancePoint);


        // Once returning, the allowed distance is halved, so the bot keeps coming back until well
        // inside the range; this hysteresis stops it flickering at the boundary. Example:
        // patrolDistance 20 means it turns back beyond 20 but only stops returning inside 10.
        if (commingBack)
        {
            patrolDistance /= 2f;
        }

        if (distanceFromPlayer > patrolDistance)
        {
            return BehaveResult.Success;
        }

        // The flag is cleared only once inside the range, so the caller must set it when the
        // Success branch starts the return.
        commingBack = false;
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Perform the attack of the given brain
    /// </summary>
	public static BehaveResult AttackAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, CBaseAttack baseAttack, ref float lastAttackTime)
    {
        Transform target = agent.Actor.GetFromBlackboard<Transform>(typeof (CFindTargetFilter));

        if (target == null || target.collider == null)
        {
            return BehaveResult.Failure;
        }

        // Cooldown gate: with m_attackRate 1.5 and the last attack at 10.0, attacks stay refused
        // until Time.time reaches 11.5.
        if (Time.time - lastAttackTime < baseAttack.m_attackRate)
        {
            return BehaveResult.Failure;
        }

        if (agent.Actor.CanAnd(ERules.ATTACK))
        {
        }

        return BehaveResult.Success;
    }

    /// <summary>
    /// Get away from the last spotted enemy
    /// </summary>
	public static BehaveResult FleeAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, LayerMask avoidedLayers)
    {
        Transform enemy = agent.Actor.GetFromBlackboard<Transform>(typeof(CFleeFromFilter));
        
        if (enemy == null)
        {
			return BehaveResult.Failure;
        }

        Vector3 fleeingDirection = agent.transform.position - enemy.position; //Move away from the enemy
        fleeingDirection.Normalize();
        // y is zeroed after normalising, so the vector can be shorter than one when the enemy is
        // above or below; only its direction is used by TurnTo.
        fleeingDirection.y = 0;

        //Check for obstacles in front of the agent
        RaycastHit hit = new RaycastHit();

		// Only the 10 m straight ahead is probed; the hit normal is added to push the flee
		// direction sideways off the obstacle.
		if (Physics.Raycast(agent.transform.position, agent.transform.forward, out hit, 10f, avoidedLayers.value))
        {
            Vector3 fleeObstacleDirection = hit.normal;

            fleeObstacleDirection.y = 0;

            fleeingDirection = fleeingDirection + fleeObstacleDirection;
        }

        agent.Actor.TurnTo(fleeingDirection);

        if (!agent.Actor.IsMoving())
        {
            agent.Actor.StartMoving();
        }

        return BehaveResult.Success;
    }

    /// <summary>
    /// Move one node closer to enemy
    /// </summary>
	public static BehaveResult GetCloserAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, Vector3[] path, ref int currentPathNode, ref bool isPathValid, Seeker seeker)
    {
        if (!agent.Actor.CanAnd(ERules.WALK))
        {
			return BehaveResult.Failure;
        }
        //Get target from blackboard

        Transform target = agent.Actor.GetFromBlackboard<Transform>(typeof (CFindTargetFilter));

        if (target == null)
        {
            if (agent.Actor.IsMoving())
            {
                agent.Actor.StopMoving();
                agent.Actor.StopTurning();
                isPathValid = false;
            }

			return BehaveResult.Failure;
        }

        // A new path request is issued every tick; path and isPathValid are expected to be
        // refreshed by the seeker's callback owned by the caller.
        seeker.StartPath(agent.transform.position, target.position);

        if (isPathValid)
        {
            FollowPath(agent, path, ref isPathValid, ref currentPathNode);
        }
        else if (agent.Actor.IsMoving())
        {
			
            agent.Actor.StopMoving();
            agent.Actor.StopTurning();
		}

        if (!agent.Actor.IsMoving())
        {
            agent.Actor.StartMoving();
        }


		// This action always reports Failure, even while moving.
		return BehaveResult.Failure;
    }

    /// <summary>
    /// See if the brain has a target
    /// </summary>
	public static BehaveResult HasTargetAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data)
    {

        Transform target = agent.Actor.GetFromBlackboard<Transform>(typeof (CFindTargetFilter));

        if (agent.Actor.IsDead())
        {
            return BehaveResult.Failure;
        }

        if (target != null)
        {
            return BehaveResult.Success;
        }
	

        return BehaveResult.Failure;
    }

    /// <summary>
    /// Get close to the last spotted enemy
    /// </summary>
	public static BehaveResult ChaseAction(Tree sender, string stringParameter, float floatParameter,
                                                  CActorComponent agent, object data, Seeker seeker, ref bool isPathValid,
                                                  Vector3[] path, ref int currentPathNode, float scatteredDist)
    {

        if (!agent.Actor.CanAnd(ERules.WALK))
        {
			return BehaveResult.Failure;
        }

        Transform enemy = agent.Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
        // The separation vector is scaled by 16 and added to the enemy position only beyond
        // scatteredDist, so distant chasers spread out and converge straight on the target only
        // when close.
        Vector3 scatterPoint = agent.Actor.GetFromBlackboard<Vector3>(typeof(CSeparationFilter));

        if (enemy == null)
        {
            if (agent.Actor.IsMoving())
            {
                agent.Actor.StopMoving();
                agent.Actor.StopTurning();
                isPathValid = false;
            }

			// With no enemy the chase reports Success, unlike GetCloserAction, which reports
			// Failure.
			return BehaveResult.Success;
        }

        Vector3 destPoint = enemy.position;

        if (Vector3.Distance(agent.transform.position, enemy.position) > scatteredDist)
        {
            destPoint = enemy.position + scatterPoint * 16;
        }

        seeker.StartPath(agent.transform.position, destPoint);

        if (isPathValid)
        {
            FollowPath(agent, path, ref isPathValid, ref currentPathNode);
        }
        else if (agent.Actor.IsMoving())
        {

            agent.Actor.StopMoving();
            agent.Actor.StopTurning();
        }

        if (!agent.Actor.IsMoving())
        {
            agent.Actor.StartMoving();
        }

		return BehaveResult.Success;
    }

    /// <summary>
    /// Move the agent along the given path
    /// </summary>
    public static void FollowPath(CActorComponent agent, Vector3[] path, ref bool isPathValid, ref int currentPathNode)
    {


        // An index at or past the path end invalidates the path and stops the actor.
        if (currentPathNode < path.Length)
        {
            // Nodes within 5 m horizontally count as reached and are skipped; the last node is
            // never skipped by this loop, so it stays the final heading target.
            while (currentPathNode < path.Length - 1)
            {
                Vector3 apos = path[currentPathNode];
                Vector3 agentPos = agent.transform.position;

                apos.y = 0;
                agentPos.y = 0;

                if (Vector3.Distance(apos, agentPos) > 5f)
                {
                    break;
                }

                currentPathNode++;
            }

            if (currentPathNode < path.Length)
            {
                // Direction is normalised before y is dropped, so the flattened heading may be
                // shorter than one.
                Vector3 next = (path[currentPathNode] - agent.transform.position).normalized;
                next.y = 0;

                if (agent.Actor.CanAnd(ERules.TURN))
                {
                    agent.Actor.TurnTo(next);
                }

                if (!agent.Actor.IsMoving() && agent.Actor.CanAnd(ERules.WALK))
                {
                    agent.Actor.StartMoving();
                }
            }
            else
            {
                isPathValid = false;

                if (agent.Actor.IsMoving())
                {
                    agent.Actor.StopMoving();
                }
            }
        }
        else
        {
            isPathValid = false;

            if (agent.Actor.IsMoving())
            {
                agent.Actor.StopMoving();
            }
        }
    }

    /// <summary>
    /// Check if the hero is in safe distance
    /// </summary>
	public static BehaveResult IsInSafeRangeAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, ref bool isPathValid, float chaseDistance)
    {
        Transform enemy = agent.Actor.GetFromBlackboard<Transform>(typeof (CFleeFromFilter));

        if (enemy == null)
        {
            if (agent.Actor.IsMoving())
            {
                agent.Actor.StopMoving();
                agent.Actor.StopTurning();
                isPathValid = false;
            }

			return BehaveResult.Failure;
        }

        float distToEnemy = Vector3.Distance(agent.transform.position, enemy.position);

        if (distToEnemy < chaseDistance)
        {
			return BehaveResult.Success;
        }

        return BehaveResult.Failure;
    }


    /// <summary>
    /// Perforrom brain patrol
    /// </summary>
	public static BehaveResult PatrolAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, ref float lastPatrolBegin, float patrolCooldown, float timePatroling)
    {
        // One cycle lasts patrolCooldown + timePatroling: walk a new random heading for
        // timePatroling seconds, then stand still until the cycle ends. Example: timePatroling 3,
        // cooldown 5 means walking 0-3 s and idle 3-8 s.
        if (lastPatrolBegin + patrolCooldown + timePatroling <= Time.time)
        {
            // The difference of two uniform values lies in -1..1 and peaks at 0, so turns are up
            // to 90 degrees either way and mostly small.
            float randomAngle = (UnityEngine.Random.value - UnityEngine.Random.value) * 90;

            Quaternion qDir = Quaternion.Euler(0, randomAngle, 0);
            Vector3 pDirection = qDir * agent.transform.forward;

            agent.Actor.TurnTo(pDirection);
            lastPatrolBegin = Time.time;

            if (!agent.Actor.IsMoving())
            {
                agent.Actor.StartMoving();
            }
        }
        else if(lastPatrolBegin + timePatroling <= Time.time)
        {
            //stop walking
            if (agent.Actor.IsMoving())
            {
                agent.Actor.StopMoving();
            }
        }

		return BehaveResult.Success;
    }


    /// <summary>
    /// Patrol for AI bots
    /// </summary>
	public static BehaveResult BotPatrolAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, Transform activePlayer)
    {
        // A bot that is itself the active player does not wander.
        if (activePlayer == agent.transform)
        {
			return BehaveResult.Success;
        }

        // Same triangular spread as PatrolAction but narrower, up to 45 degrees, and a new heading
        // every tick.
        float randomAngle = (UnityEngine.Random.value - UnityEngine.Random.value) * 45;
        Quaternion qDir = Quaternion.Euler(0, randomAngle, 0);
        Vector3 pDirection = qDir * agent.transform.forward;


        if (agent.Actor.CanAnd(ERules.TURN))
        {
            agent.Actor.TurnTo(pDirection);
        }

        if (!agent.Actor.IsMoving())
        {
            agent.Actor.StartMoving();
        }

		return BehaveResult.Success;
    }

    /// <summary>
    /// Empty spit action
    /// </summary>
	public static BehaveResult SpitAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data)
    {
		return BehaveResult.Success;
    }

    /// <summary>
    /// Empty jump action method
    /// </summary>
	public static BehaveResult JumpAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data)
    {
		return BehaveResult.Success;
    }

    
	private static bool TestCollision(CActorComponent agent, Collider target, float behindAngle)
    {
        //This executes a test to avoid bugs which can occur in various cases concerning the StatueHero
        //If it is walking towards the player when colliding into something
        //When the behind angle is too small and the calculated distance from hero is smaller than before it is colliding
        //And the object we hit is not a wall(because we don't want units to throw in later versions, just for the glitch to stop for now)

        if ( (1 << target.gameObject.layer) == CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue())
        {
            RaycastHit hit;
            Physics.Raycast(agent.transform.position, agent.transform.forward, out hit, 5f, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());

            if (hit.point == Vector3.zero)
            {
                return false;
            }

            return true;
        }

        float angle = Vector3.Angle(target.transform.position - agent.Actor.transform.position,
                                    agent.transform.forward);

        // Other colliders count when they lie within behindAngle of straight ahead or straight
        // behind and a 0.2 m step forward brings the agent closer to them.
        if ( (180f - angle < behindAngle || angle < behindAngle) && 
              Vector3.Distance(agent.Actor.transform.position, target.transform.position) >
              Vector3.Distance(agent.Actor.transform.position + agent.transform.forward * 0.2f,
                               target.transform.position) )
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Check if brain should throw the rock
    /// </summary>
	public static BehaveResult ShouldThrowAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data,
                                                        CBaseAttack rockThrowAttack, float lastAttackTime, float throwCooldown, float throwTreshold)
    {
        //If this action returns SUCCESS then the boar will stop and throw the rock
        float throwDistanceThreshold = rockThrowAttack.m_range;

        // If the enemy is too close but not far away do not calculate the trajectory
        Transform target = agent.Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
        BehaveResult actionResult = BehaveResult.Failure;
        

        if (target == null || (Time.time - lastAttackTime < throwCooldown))
        {
			actionResult = BehaveResult.Failure;
        }
        else
        {
            float distance = Vector3.Distance(agent.transform.position, target.position);


            if (distance > throwDistanceThreshold)                                                              //If the target is not within our throw range
            {
                actionResult = BehaveResult.Failure;
            }
            else if(distance < throwDistanceThreshold  && distance > (throwDistanceThreshold - throwTreshold))  //If the target is within few meters from the maximum throw range
            {
                actionResult = BehaveResult.Success;
            }
            else                                                                                                //Throw whenever you like
            {
                actionResult = BehaveResult.Failure;
            }
        }

		return actionResult;
    }


    /// <summary>
    /// Perform brain atatck
    /// </summary>
	public static BehaveResult ThrowAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data, 
                                                  CBaseAttack rockThrowAttack, ref float lastAttackTime, ref bool isThrowing)
    {
        Transform target = agent.Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
    
        // Reads the target without a null check, so this must only run after ShouldThrowAction
        // succeeded.
        Vector3 targetDir = target.position - agent.transform.position;
        targetDir = targetDir.normalized;
        targetDir.y = 0f;

        agent.Actor.TurnTo(targetDir);


        if (agent.Actor.IsMoving())
        {
            agent.Actor.StopMoving();
        }

        // The cooldown clock and throwing flag are set only when no throw is already underway, so
        // repeated ticks during a throw do not restart the cooldown.
        if (!rockThrowAttack.IsAttacking())
        {
            lastAttackTime = Time.time;
            isThrowing = true;
        }

        return BehaveResult.Success;
    }

    /// <summary>
    /// Check if the throw brain should do the jump action
    /// </summary>
	public static BehaveResult ShouldLeapAction(Tree sender, string stringParameter, float floatParameter, CActorComponent agent, object data,
                                                       float cooldown, float range, float chance, ref float lastLeap, CBaseAttack baseAttack)
    {
        if (Time.time - lastLeap < cooldown)
        {
			return BehaveResult.Failure;
        }
        Transform target;

        if ((target = agent.Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter)))) //This bool conversion is used to save the cost of a null comparison.
        {
            float valoare = UnityEngine.Random.value;

            if (valoare <= chance)
            {
                float distance = Vector3.Distance(agent.transform.position, target.transform.position);
                RaycastHit hit;

                // Leaps only between the attack range and leap range, and only when no Enemy-layer
                // collider lies on the line to the target within range.
                if (distance < range && distance > baseAttack.m_range &&
                   !Physics.Raycast(agent.transform.position, target.position - agent.transform.position,
                                    out hit, range, 1 << LayerMask.NameToLayer("Enemy")))
                {
                    lastLeap = Time.time;
					return BehaveResult.Success;
                }
            }
        }

		return BehaveResult.Failure;
    }
    /// <summary>
    /// Start fleeing
    /// </summary>
    /// <param name="shouldRun"></param>
    /// <param name="lastFlee"></param>
	private static void BeginFlee(ref bool shouldRun, ref float lastFlee)
    {
        shouldRun = true;
        lastFlee = Time.time;
    }

    /// <summary>
    /// Stop fleeing
    /// </summary>
    /// <param name="shouldRun"></param>
    /// <param name="lastFleeEnd"></param>
	private static void StopFlee(ref bool shouldRun, ref float lastFleeEnd)
    {
        shouldRun = false;
        lastFleeEnd = Time.time;
    }
}
