/*
 * Teleport skill that swaps positions with an alive enemy-party member chosen by FindTarget,
 * raising TELEPORT_IN before the swap and TELEPORT_OUT after it. CanUse also requires a target, so
 * FindTarget runs both when the skill is checked and when it deploys. The target is an in-range
 * actor with no wall between, closest in angle to the facing or mouse direction, and near-ties
 * within 15 degrees go to the nearer actor.
 */
using UnityEngine;
using ActorMouseHelper;

public class CBeholderSwapPosition : CCooldownSkill2
{
    public float m_range;

	public CBeholderSwapPosition()
	{
	}

   protected override void OnDeploy()
	{
		base.OnDeploy();

        GameObject target = FindTarget();
        if (!target)
            return;

        EventEngine.TriggerEvent(EEvents.TELEPORT_IN, this);

        Vector3 aux = target.transform.position;

        target.transform.position = transform.position;

        transform.position = aux;
        
        EventEngine.TriggerEvent(EEvents.TELEPORT_OUT, this); 
	}

    public override bool CanUse()
    {
        if (FindTarget() == null)
            return false;

        return base.CanUse();
    }

    private GameObject FindTarget()
    {
        Vector3 dir = transform.forward;
        Collider[] enemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();
        if (this.IsMouseControlled())
        {
            dir = ((CActorComponent)this).GetMouseDirection().normalized;
        }

        enemies = CGameplayUtilities.GetAliveActors(enemies);

        // At least two alive enemies are needed, since one of them may be the boss itself.
        if (enemies.Length <= 1)
            return null;

        // Enemy 0 seeds the best choice without checks for walls, self or range. The loop replaces
        // it while it is the boss or out of range, and the final checks reject it otherwise.
        CActor bestActor = enemies[0].GetComponent<CActor>();
        float bestAngle = CLinearAlgebra.PlanifiedAngle(dir, (enemies[0].transform.position - transform.position).normalized);
        float bestDis = Vector3.Distance(transform.position, enemies[0].transform.position);

        for (int i = 1; i < enemies.Length; ++i)
        {
            if (enemies[i].GetComponent<CActor>() == Actor)
                continue;

            if (CUnityUtils.WallsBetween(transform.position, enemies[i].transform.position))
                continue;

            // While the current best is unusable, the first in-range candidate replaces it
            // regardless of angle.
            if (bestActor == Actor || bestDis > m_range)
            {
                float firstDis = Vector3.Distance(transform.position, enemies[i].transform.position);
                if (firstDis > m_range)
                    continue;

                bestActor = enemies[i].GetComponent<CActor>();
                bestAngle = CLinearAlgebra.PlanifiedAngle(dir, (enemies[i].transform.position - transform.position).normalized);
                bestDis = firstDis;
            }
            else
            {
                float angle = CLinearAlgebra.PlanifiedAngle(dir, (enemies[i].transform.position - transform.position).normalized);
                if (angle < bestAngle)
                {
                    float dis = Vector3.Distance(transform.position, enemies[i].transform.position);
                    // Candidates beyond range are never taken.
                    if (dis > m_range)
                        continue;

                    CActor candidate = enemies[i].GetComponent<CActor>();
                    // A CBeholderInvunerableCreepActor with a smaller angle is taken at once and
                    // ends the search.
                    if (candidate is CBeholderInvunerableCreepActor)
                    {
                        bestActor = candidate;
                        bestAngle = angle;
                        bestDis = dis;

                        break;
                    }

                    // For example, with the best at 40 degrees, a candidate at 30 is within 15
                    // degrees, so it wins only if it is nearer. A candidate at 20 is beyond 15
                    // degrees and wins on angle alone.
                    if (Mathf.Abs(angle - bestAngle) < 15.0f)
                    {
                        if (dis < bestDis)
                        {
                            bestActor = candidate;
                            bestAngle = angle;
                            bestDis = dis;
                        }
                    }
                    else
                    {
                        bestActor = candidate;
                        bestAngle = angle;
                        bestDis = dis;
                    }
                }
            }
        }

        if (CUnityUtils.WallsBetween(transform.position, bestActor.transform.position))
            return null;

        if (bestActor == Actor || bestDis > m_range)
            return null;

        return bestActor.gameObject;
    }
}
