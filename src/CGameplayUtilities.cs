/*
 * Stateless gameplay helpers that read singletons (match controller, game director, factions,
 * aggro table, party system) at call time. They tell bots from players, kill a faction's monsters,
 * and load HUD edge-tracking textures. They also filter and sort colliders or actors by alive
 * state and distance, pick targets by aggro-weighted distance or by facing angle, compute an
 * auto-aim rotation, and send a command to every party player. ExecuteOnEveryPlayer reuses
 * GetAliveActors to drop dead players before executing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zlib;
using UnityEngine;
using Random = UnityEngine.Random;

public class CGameplayUtilities
{
  /// <summary>
  /// Outside a match, a bot is an actor whose input brain has no related profile or is on break; an
  /// actor without a brain is not a bot. Inside a match, the seat mapped to the hero decides.
  /// </summary>
  public static bool IsBot(CHeroActor actor)
  {
    if (!actor)
      return false;

    if (!CMatchController.GetInstance().IsInMatch())
    {
      var brain = actor.GetComponent<CHeroInputBrain>();
      return brain && (brain.GetRelatedProfile() == null || brain.isOnBreak);
    }

    var seatDict = CGameDirector.GetInstance().GetSeatsSortedByHero();
    CGameSeat targetSeat;
    if (seatDict.TryGetValue(actor, out targetSeat))
      return targetSeat.IsBot;
    
    // A hero missing from the seat dictionary during a match is treated as a bot.
    return true;
  }

  /// <summary>
  /// Queries the KILL_DOOR faction with an infinite radius around the origin and sends each living
  /// enemy a design-death command sourced from the environment actor. Sheep are always spared, and
  /// bosses and mini-bosses die only when killBoss is true.
  /// </summary>
  public static void KillAllMonsters(bool killBoss)
  {
    var enemyFaction = CFactions.GetInstance().GetFaction(EFactions.KILL_DOOR);
    var enemies = enemyFaction.GetAllIHitInRange(Vector3.zero, float.PositiveInfinity);
    foreach (var enemy in enemies)
    {
      if (!enemy)
        continue;

      var idleEnemy = enemy.GetComponent<CIdleEnemy>();
      // Enemies whose idle-enemy component reports active are left alive.
      if (idleEnemy && idleEnemy.IsActive())
        continue;

      if (enemy && !enemy.IsDead() && !(enemy is CSheepActor) 
        && (killBoss || (!(enemy is CBossActor) && !(enemy is CMiniBossActor))))
        enemy.ExternalExecute(new CDesignDeathCmd(CGameDirector.GetInstance().GetEnviromentActor()));

    }
  }

  /// <summary>
  /// Any class other than WARRIOR or MAGE falls back to the ROGUE image, and dead heroes get the
  /// "_DEAD" suffix; for example, a dead MAGE loads "HUDImages/MAGE_DEAD". Resources.Load yields
  /// null for a missing asset.
  /// </summary>
  public static Texture2D GetEdgeTrackingCharacterImage(ECharacterClass p_class, bool p_isDead)
  {
    string path = string.Empty;

    if (p_class == ECharacterClass.WARRIOR)
    {
      path = "HUDImages/WARRIOR";
    }
    else if (p_class == ECharacterClass.MAGE)
    {
      path = "HUDImages/MAGE";
    }
    else 
    {
      path = "HUDImages/ROGUE";
    }

    if (p_isDead)
    {
      path += "_DEAD";
    }

    return (Texture2D)Resources.Load(path);
  }

  public static Texture2D GetEdgeTrackingArrowImage()
  {
    string path = "HUDImages/EdgeArrow";

    return (Texture2D)Resources.Load(path);
  }

  /// <summary>
  /// Keeps the colliders of candidates whose CActor is not dead, in input order; null entries and
  /// objects without a CActor are dropped.
  /// </summary>
  public static Collider[] GetAliveActors<T>(IList<T> candidates) where T : Component
  {
    List<Collider> liveActors = new List<Collider>();
    for (int i = 0; i < candidates.Count; i++)
    {
      var candidate = candidates[i];

      if (candidate == null)
        continue;

      var actor = candidate.GetComponent<CActor>();

      if (actor != null && !actor.IsDead())
      {
        liveActors.Add(candidate.collider);
      }
    }

    return liveActors.ToArray();
  }

  /// <summary>
  /// Same alive filter as the generic overload, but for GameObjects.
  /// </summary>
  public static Collider[] GetAliveActors(IList<GameObject> candidates)
  {
    List<Collider> liveActors = new List<Collider>();
    for (int i = 0; i < candidates.Count; i++)
    {
      var candidate = candidates[i];

      if (candidate == null)
        continue;

      var actor = candidate.GetComponent<CActor>();

      if (actor != null && !actor.IsDead())
      {
        liveActors.Add(candidate.collider);
      }
    }

    return liveActors.ToArray();
  }

  /// <summary>
  /// Mirror of GetAliveActors: keeps only candidates whose CActor is dead.
  /// </summary>
  public static Collider[] GetDeadActors<T>(IList<T> candidates) where T : Component
  {
    List<Collider> deadActors = new List<Collider>();
    for (int i = 0; i < candidates.Count; i++)
    {
      var candidate = candidates[i];

      if (candidate == null)
        continue;

      var actor = candidate.GetComponent<CActor>();

      if (actor != null && actor.IsDead())
      {
        deadActors.Add(candidate.collider);
      }
    }

    return deadActors.ToArray();
  }

  /// <summary>
  /// Returns a new array of the colliders the predicate accepts, in their original order; the input
  /// array is not changed.
  /// </summary>
  public static Collider[] GetFiltredActors(Collider[] cols, Func<Collider, bool> filterFunction)
  {
    List<Collider> cols2 = new List<Collider>();
    for (int i = 0; i < cols.Length; i++)
    {
      if (filterFunction(cols[i]))
      {
        cols2.Add(cols[i]);
      }
    }
    return cols2.ToArray();
  }


  /// <summary>
  /// Picks the actor with the smallest squared distance divided by aggro, among living actors
  /// inside awareness that pass the filter and have non-negative aggro. Example: A at distance 4
  /// with aggro 2 scores 16/2 = 8, and B at distance 2 with aggro 0.25 scores 4/0.25 = 16, so A
  /// wins. Returns null when no actor qualifies.
  /// </summary>
  public static Transform FindBestTarget(IList<CActor> p_com, float awareness , CActor myActor,Func<CActor, bool> filterFunction)
  {
    Transform targetTransform = null;
    var aggroTable = CAggroTable.GetInstance();

    var pos = myActor.transform.position;
    // On cherche la cible avec le meilleur Aggro
    if (p_com.Count > 0)
    {
      float lastTargetMetric = Mathf.Infinity;
      // Squaring awareness lets the range check compare squared distances without a square root.
      var awareness2 = awareness * awareness;
      for (int i = 0; i < p_com.Count; i++)
      {
        if (p_com[i] == null)
          continue;

        var actor = p_com[i];

        if (actor == null || actor.IsDead())
          continue;

        if (filterFunction != null && !filterFunction(actor))
          continue;

        float aggro = aggroTable.GetAggro(myActor, actor);
        if (aggro < 0.0f)
          continue;
        
        float dist = (actor.transform.position - pos).sqrMagnitude;
        if (dist > awareness2)
          continue;
				
				float targetMetric = dist / aggro;
				// Because of <=, ties go to the later actor. A zero aggro gives an infinite
				// metric, which still beats the initial Infinity.
				if (targetMetric <= lastTargetMetric)
                {
                    lastTargetMetric = targetMetric;
                    targetTransform = actor.transform;
                }
      }

    }

    return targetTransform;
  }


  /// <summary>
  /// Uses the actor's forward as the direction, a 360 degree cone and no filter.
  /// </summary>
  public static Transform FindFacingBestTarget(IList<Component> p_com, float awareness, CActor myActor)
  {
    return FindFacingBestTarget(p_com, awareness, myActor, myActor.transform.forward, 360f, null);
  }

  /// <summary>
  /// The first valid target inside maxAngle is taken. A later one replaces it if its angle is more
  /// than 10 degrees smaller, or if its angle is within 10 degrees of the current one and it is
  /// both no farther and within awareness. Example: with the current target at 30 degrees, a target
  /// at 15 degrees always wins, while one at 25 degrees wins only if it is at least as close and
  /// within awareness.
  /// </summary>
  public static Transform FindFacingBestTarget(IList<Component> p_com, float awareness, CActor myActor, Vector3 dir, float maxAngle, Func<CActor, bool> filterDelegate)
  {
    Transform targetTransform = null;

    // On cherche la cible la plus aligné devant
    if (p_com.Count > 0)
    {
      float closestTargetDistance = Mathf.Infinity;
      float closestTargetAngle = Mathf.Infinity;
      for (int i = 0; i < p_com.Count; i++)
      {
        var myTarget = p_com[i].GetComponent<CActor>();
        if (myTarget == null || myTarget.IsDead())
          continue;

        if (filterDelegate != null && !filterDelegate(myTarget))
          continue;

        float angle = CLinearAlgebra.PlanifiedAngle(dir, myTarget.transform.position - myActor.transform.position);

        if (angle >= maxAngle)
          continue;

        float distance = Vector3.Distance(myActor.transform.position, myTarget.transform.position);


        // The Infinity test makes the first candidate that passes the angle check the starting
        // target, whatever its distance.
        if (angle < (closestTargetAngle - 10f) || closestTargetAngle == Mathf.Infinity)
        {
          closestTargetAngle = angle;
          closestTargetDistance = distance;
          targetTransform = myTarget.transform;
        }
        else if (Mathf.Abs(angle - closestTargetAngle) < 10f && distance <= closestTargetDistance && distance <= awareness) 
        {
          closestTargetAngle = angle;
          closestTargetDistance = distance;
          targetTransform = myTarget.transform;
        }
      }

    }

    return targetTransform;
  }
  


  /// <summary>
  /// Returns false when the component has no CActor.
  /// </summary>
  public static bool HasAliveActor(Component candidate)
  {
    var actor = candidate.GetComponent<CActor>();
    if (actor == null)
      return false;

    return !actor.IsDead();
  }

  /// <summary>
  /// Returns the unchanged rotation in NONE mode, when the sphere finds nothing, or when no
  /// non-trigger collider center lies within 20 degrees of forward as seen from p_tip. Otherwise
  /// the heading comes from the best-aligned collider and the pitch from the farthest one in the
  /// cone.
  /// </summary>
  public static Quaternion GetAutoAimDirection(EAutoAimMode p_mode, Transform transform, float p_range, Vector3 p_tip, int layer)
  {
    int i, len;
    Collider[] overlaps;
    float norm, lastNorm = 0f, bestNorm = float.MaxValue, sin = 0f;
    Vector3 targetDir = transform.forward, delta;

    if (p_mode == EAutoAimMode.NONE)
      return transform.rotation;


    overlaps = Physics.OverlapSphere(transform.position, p_range, layer);
    len = overlaps.Length;

    if (len == 0) // if there is no one to aim at
      return transform.rotation;

    for (i = 0; i < len; ++i)
    {
      if (overlaps[i].isTrigger)
        continue;

      Vector3 pos = overlaps[i].bounds.center;
      delta = pos - p_tip;
      float angle = CLinearAlgebra.PlanifiedAngle(transform.forward, delta);
      if (angle > 20f)
        continue;

			// bestNorm stores an angle, not a length; float.MaxValue still marks that no collider
			// was accepted.
			if (angle < bestNorm)
            {
							  targetDir = delta;
							  bestNorm = angle;
            }

			// The longest offset seen so far gives the vertical sine, whichever collider gave the
			// heading.
			norm = delta.magnitude;
			if (norm <= lastNorm)
				continue;

      lastNorm = norm;
      sin = delta.y / norm;
    }

    if (bestNorm == float.MaxValue)
      return transform.rotation;

    // Flattens the heading, then scales it by the cosine so that together with y = sin it stays
    // unit length; for example, sin 0.6 gives a horizontal length of 0.8.
    targetDir.y = 0.0f;
    targetDir.Normalize();
    targetDir *= Mathf.Sqrt(1f - sin * sin);
    targetDir.y = sin;

    Quaternion rot = Quaternion.LookRotation(targetDir);

    return rot;
  }

  /// <summary>
  /// Copies the list into a new array and sorts it nearest first, leaving the input list untouched.
  /// Array.Sort is unstable, so actors at equal distance may swap places.
  /// </summary>
  public static IList<CActor> SortDistancesBottomUp(Vector3 pos, IList<CActor> actors)
  {
    CActor[] sorted = new CActor[actors.Count];
    actors.CopyTo(sorted, 0);

    Array.Sort(sorted, 
      (CActor c1, CActor c2) => {
        float dist1 = Vector3.Distance(pos, c1.transform.position);
        float dist2 = Vector3.Distance(pos, c2.transform.position);
        if (dist1 < dist2)
          return -1;
        if (dist1 > dist2)
          return 1;
        return 0;
      });

    return new List<CActor>(sorted);
  }

  /// <summary>
  /// Sorts the given array in place, nearest first, using squared distances, and returns the same
  /// array.
  /// </summary>
  public static Collider[] SortDistancesBottomUp(Vector3 pos, Collider[] cols)
  {
    Array.Sort(cols,
      (Collider c1, Collider c2) => {
        float dist1 = (pos - c1.transform.position).sqrMagnitude;
        float dist2 = (pos - c2.transform.position).sqrMagnitude;
        if (dist1 < dist2)
          return -1;
        else if (dist1 > dist2)
          return 1;
        return 0;
      });
    return cols;
  }

  /// <summary>
  /// Like the ascending overload but farthest first; it returns a new list.
  /// </summary>
  public static IList<CActor> SortDistancesUpDown(Vector3 pos, IList<CActor> actors)
  {
    CActor[] sorted = new CActor[actors.Count];
    actors.CopyTo(sorted, 0);

    Array.Sort(sorted, 
      (CActor c1, CActor c2) => {
        float dist1 = Vector3.Distance(pos, c1.transform.position);
        float dist2 = Vector3.Distance(pos, c2.transform.position);
        if (dist1 < dist2)
          return 1;
        if (dist1 > dist2)
          return -1;
        return 0;
      });

    return new List<CActor>(sorted);
  }

  /// <summary>
  /// Sorts the given array in place, farthest first, and returns it.
  /// </summary>
  public static Collider[] SortDistancesUpDown(Vector3 pos, Collider[] cols)
  {
    Array.Sort(cols,
      (Collider c1, Collider c2) => {
        float dist1 = (pos - c1.transform.position).sqrMagnitude;
        float dist2 = (pos - c2.transform.position).sqrMagnitude;
        if (dist1 < dist2)
          return 1;
        else if (dist1 > dist2)
          return -1;
        return 0;
      });
    return cols;
  }


  /// <summary>
  /// The same command instance is passed to every player that has a CActor. With onlyLive, dead
  /// players are removed first.
  /// </summary>
  public static void ExecuteOnEveryPlayer(CBaseCmd cmd, bool onlyLive)
  {
    var players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
    if (onlyLive)
            players = CGameplayUtilities.GetAliveActors<Collider>(players);

    for (int i = 0; i < players.Length; ++i)
    {
      CActor player = players[i].GetComponent<CActor>();
      if (player)
        player.ExternalExecute(cmd);
    }
  }

  // Compute the initial velocity and the constant deceleration that cover dist in time t.
  // Careful, it is undefined for t == 0.
  public static void GetPushParameters(float t, float dist, out float v0, out float a)
  {
    // Assumes the speed reaches zero exactly at t. From dist = v0·t/2 we get v0 = 2·dist/t, and a
    // = -v0/t; for example, t = 0.5 and dist = 2 give v0 = 8 and a = -16, and 8·0.5 − 16·0.25/2 =
    // 2.
    v0 = 2 * dist / t;
    a = -2 * dist / (t * t);
  }
}
