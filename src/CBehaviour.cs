/*
 * Supplies the node bodies for a Behave behaviour tree that drives one actor, plus the targeting
 * and movement helpers those nodes share. The constructor builds the tree with this instance as
 * its agent, so each call to Update ticks the tree, and the tree calls back into the overridden
 * Tick*Action methods. Nodes rarely talk to each other directly. Instead they read and write typed
 * entries on the shared CBlackBoard keyed by EBlackboardVar. For example, several bot nodes write
 * BOT_GO_TO_POSITION and TickBotGoToAction consumes it, and the boss casting nodes write
 * BEHOLDER_LINED_UP_SKILL, which the turning nodes fire once the actor faces the target. Walking
 * goes through GoTo, which asks the path provider for a direction and steers the motor engine.
 * Target choice goes through GetBestTarget and GetFacingBestTarget, and a live m_forced actor
 * takes priority in GetBestTarget.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;
//----------------------------------------< with the isolation template, we need a class named as CBehaviour to work. >---|
public class CBehaviour : BANewBehaveLibrary0_NewBehaveBluePrint
{
    /// <summary>
    /// Shared state store for every node. Its transform and components also stand in for this
    /// object's own, through the transform property and the GetComponent wrapper below.
    /// </summary>
    private CBlackBoard m_blackBoard;
    /// <summary>
    /// Built in the constructor with this instance as the agent. Update ticks it, and that is the
    /// only place the tree is advanced.
    /// </summary>
    protected Behave.Runtime.Tree m_behavior;
    /// <summary>
    /// Used by GoTo to get a path and by ClearPath to drop it. The constructor stores the
    /// CPathEngine it receives here.
    /// </summary>
    private IPathProvider m_pathProvider;
    /// <summary>
    /// Taken from the blackboard's object in the constructor and can be null when that object lacks
    /// the component. Only some nodes check for null before using it.
    /// </summary>
    private CBaseMotorEngine m_motorEngine;
    /// <summary>
    /// When this holds an actor that is not dead, GetBestTarget returns it and skips faction, range
    /// and filter checks. Both SetForced and GetHippoMoveTarget write it.
    /// </summary>
    private CActor m_forced;
    /// <summary>
    /// A timestamp shared by Taunt, Wander, the spider patrol nodes and TickCheckBestAttackAction.
    /// Writing 0 makes the next "Time.time - m_lastRestAction &gt; cooldown" test pass at once,
    /// which forces a fresh pick on the next tick.
    /// </summary>
    private float m_lastRestAction;
    /// <summary>
    /// The cooldown that Taunt and Wander compare against the time elapsed since m_lastRestAction.
    /// </summary>
    private float m_restActionCooldown;
    /// <summary>
    /// The point the wander and patrol nodes walk to. Vector3.zero means no point is chosen, so any
    /// reset writes zero.
    /// </summary>
    private Vector3 m_wanderTarget;
    private float m_lastFlee;
    private float m_lastFleeEnd;

    /// <summary>
    /// The tree is created last, after the blackboard, path provider and motor engine are stored,
    /// so the agent it calls back into is fully set up.
    /// </summary>
    public CBehaviour(CBlackBoard blackBoard, CPathEngine pathEngine, string treeName)
    {
        m_blackBoard = blackBoard;
        m_pathProvider = pathEngine;
        m_motorEngine = blackBoard.GetComponent<CBaseMotorEngine>();
        m_behavior = new Behave.Runtime.Tree(treeName, this);
    }

    // The behaviour acts on its owner's object, the one holding the blackboard.
    private Transform transform { get { return m_blackBoard.transform; } }

    /// <summary>
    /// Hides any other lookup so that calls such as this.GetComponent&lt;CPvEBossThreshold&gt;()
    /// read components on the blackboard's object. A missing component comes back null, and callers
    /// that dereference it directly need it to be present.
    /// </summary>
    private T GetComponent<T>() where T : Component { return m_blackBoard.GetComponent<T>(); }

    //----------------------------------------< Nodes Body implementation >---|
    public override Behave.Runtime.BehaveResult TickBotClearBarrelsAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // A dead actor fails at once, so the tree can fall through to other branches.
        if (m_blackBoard.Actor.IsDead())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        // The sphere's centre sits range units ahead and its radius is also range. With 2.5 it
        // covers from the actor's own position out to 5 units in front.
        float range = 2.5f;
        Collider[] breakables = Physics.OverlapSphere(this.transform.position + this.transform.forward * range, range);
        CBaseBrainTool attackTool;
        m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out attackTool);
        // Colliders are tried in the order OverlapSphere returns them. For each one, barrel,
        // breakable prop and jezz wall are checked in turn, and each needs a basic attack tool and
        // a successful BotUseTool, which in turn needs the tool ready and the object within its
        // range. The first success ends the tick.
        foreach (Collider breakable in breakables)
        {
            CActor actor = breakable.GetComponent<CBarrelActor>();
            if (actor != null && attackTool && BotUseTool(attackTool, actor.gameObject))
            {
                return Behave.Runtime.BehaveResult.Success;
            }
            actor = breakable.GetComponent<CBreakablePropActor>();
            if (actor != null && attackTool && BotUseTool(attackTool, actor.gameObject))
            {
                return Behave.Runtime.BehaveResult.Success;
            }
            actor = breakable.GetComponent<CJezzWallActor>();
            if (actor != null && attackTool && BotUseTool(attackTool, actor.gameObject))
            {
                return Behave.Runtime.BehaveResult.Success;
            }
            // Item drops are picked up by an interact command and need no attack tool, so one
            // nearby drop always gives Success.
            actor = breakable.GetComponent<CItemDropActor>();
            if (actor != null)
            {
                actor.ExternalExecute(new CInteractCmd(m_blackBoard.Actor));
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Attacks take priority over moving. If attacking is allowed and BOT_ATTACK_TARGET can be hit
    /// with the basic attack, the tick ends after the attack and the actor does not walk. Otherwise
    /// it walks toward BOT_GO_TO_POSITION or, when that is zero, toward the next waypoint. This
    /// node returns Success on every path.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBotGoToAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.ATTACK) == true)
        {
            Transform target = null;
            m_blackBoard.Read(EBlackboardVar.BOT_ATTACK_TARGET, out target);
            if (target != null)
            {
                CBaseBrainTool attackTool;
                m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out attackTool);
                if (attackTool && BotUseTool(attackTool, target.gameObject))
                {
                    return Behave.Runtime.BehaveResult.Success;
                }
            }
        }
        // Vector3.zero is the "no destination" value throughout the bot nodes. TickGetBackAction,
        // TickBotReviveAction and TickBotMoveToAttackTargetAction write zero to clear the
        // destination.
        Vector3 placeTarget = Vector3.zero;
        m_blackBoard.Read(EBlackboardVar.BOT_GO_TO_POSITION, out placeTarget);

        // Waypoint?
        if (placeTarget == Vector3.zero)
        {
            // Example: with a check distance of 2 and the actor 1.5 units from the next waypoint,
            // the manager advances. HasNextWayPoint is asked again because advancing past the last
            // waypoint leaves none, and then placeTarget stays zero and the actor stops.
            CWaypointManager wpMngr = CWaypointManager.GetInstance();
            if (wpMngr.HasNextWayPoint() == true)
            {
                // Advance?
                if (Vector3.Distance(this.transform.position, wpMngr.GetNextWaypoint().GetPoint()) < wpMngr.GetNextWaypoint().GetCheckDistance())
                {
                    wpMngr.Advance();
                }
                // Get next point
                if (wpMngr.HasNextWayPoint() == true)
                {
                    placeTarget = wpMngr.GetNextWaypoint().GetPoint();
                }
            }
        }

        // The 3-unit dead zone stops the actor when it is close enough. At 2.9 units it calls
        // StopMoving, and at 3.1 it keeps pathing through GoTo with no separation offset.
        if (placeTarget != Vector3.zero
            && Vector3.Distance(this.transform.position, placeTarget) > 3.0f)
        {
            GoTo(placeTarget, Vector3.zero, 0.0f);
        }
        else
        {
            m_blackBoard.Actor.StopMoving();
        }
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Chooses the attack target the other bot nodes use and stores it in BOT_ATTACK_TARGET, or
    /// null when nothing suitable is found. It returns Success whether or not a target was found,
    /// so the tree can carry on.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBotGetAttackTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Vector3 placeTarget = Vector3.zero;
        m_blackBoard.Read(EBlackboardVar.BOT_GO_TO_POSITION, out placeTarget);

        // The filter rejects actors by faction name and by type, and rejects invulnerable,
        // invisible and actively idle enemies. Jezz walls pass only when their BotTarget flag is
        // set. Every other actor passes.
        Func<CActor, bool> filter = (CActor actor) =>
        {
            String faction = actor.GetFaction().GetName();
            if (faction == "NEUTRAL") { return false; }
            if (faction == "ROGUE_DECOY") { return false; }
            if (faction == "BARRELS") { return false; }
            if (faction == "CUP_WITH_PLAYER") { return false; }
            if (faction == "Frog") { return false; }
            if (actor is CDMActor) { return false; }
            if (actor is CSheepActor) { return false; }
            if (actor is CJezzWallActor) { return ((CJezzWallActor)actor).BotTarget; }
            if (actor is CIceCubeActor) { return false; }
            if (actor.IsInvulnerable()) { return false; }
            if (actor.IsInvisible()) { return false; }
            CIdleEnemy idle = actor.GetComponent<CIdleEnemy>();
            if (idle && idle.IsActive()) { return false; }
            return true;
        };
        // Search radius handed to GetBestTarget and GetFacingBestTarget when they ask the faction
        // for hittable actors.
        float range = 200.0f;

        Transform target = null;
        // In normal mode any best target within range may be picked. While getting back to a
        // player or moving to revive, only targets within 15 degrees of the flat direction toward
        // BOT_GO_TO_POSITION qualify, so the bot only engages what lies along its route.
        if (BotIsOnNormalMode())
        {
            target = GetBestTarget(range, filter);
        }
        else
        {
            Vector3 forward = placeTarget - this.transform.position;
            forward.y = 0f;
            forward = forward.normalized;
            target = GetFacingBestTarget(range, forward, 15f, filter);
        }

        // The idle check runs again here because GetBestTarget returns a live m_forced actor
        // without applying the filter.
        if (target != null)
        {
            CIdleEnemy idle = target.GetComponent<CIdleEnemy>();
            if (!idle || !idle.IsActive())
            {
                m_blackBoard.Write(EBlackboardVar.BOT_ATTACK_TARGET, target);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Writing null clears any earlier target. BotUseTool and TickBotGoToAction then stop
        // attacking it.
        m_blackBoard.Write(EBlackboardVar.BOT_ATTACK_TARGET, null);
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Uses the evade tool when the danger at the actor's position exceeds its courage. It returns
    /// Success only on the tick a tool is actually used. A missing evade tool, a dead actor or the
    /// BOT_STOP_EVADING flag each fail before any danger test.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBotEvadeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.IsDead())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        bool stopEvading = false;
        m_blackBoard.Read(EBlackboardVar.BOT_STOP_EVADING, out stopEvading);
        if (stopEvading)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // Get danger
        CDangerResult danger = CDangerZoneMap.GetInstance().GetDanger(this.transform.position);
        // Courage is stored as a Func<float> and called each tick, so its value can change between
        // ticks without a new blackboard write.
        Func<float> courageable;
        m_blackBoard.Read(EBlackboardVar.BOT_COURAGE, out courageable);
        float courage = courageable();
        int rolls;
        m_blackBoard.Read(EBlackboardVar.BOT_CURRENT_ROLLS, out rolls);
        CBaseBrainTool evadeTool;
        m_blackBoard.Read(EBlackboardVar.BOT_EVADE_TOOL, out evadeTool);
        if (evadeTool == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        // Three levels compared against courage. Example with courage 2: danger 3 only triggers
        // running away, danger 9 (more than 8) is super scared, and danger 25 (more than 20) is
        // really really scared, which swaps in the roll tool.
        bool runAway = danger.Danger > courage;
        bool superScared = danger.Danger > courage * 4;
        bool reallyReallyScared = danger.Danger > courage * 10;

        if (runAway)
        {
            // Switch to a way better skill.
            if (reallyReallyScared)
            {
                CRollTool roll = this.GetComponent<CRollTool>();
                if (roll != null)
                {
                    evadeTool = roll;
                }
            }

            // When super scared, the basic attack is interrupted so the evade can happen.
            if (superScared)
            {
                // Interrupt all attacks
                CBaseBrainTool basicAttack;
                m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out basicAttack);
                if (basicAttack)
                {
                    basicAttack.Interrupt();
                }
            }
            // Ordinary evasions spend BOT_CURRENT_ROLLS and need at least one roll left. A
            // super-scared evasion goes ahead with none, and writes rolls - 1 whatever the current
            // count is. Starting from 0, that write is -1.
            if (rolls > 0 || superScared)
            {
                if (evadeTool.CanUse())
                {
                    m_blackBoard.Actor.StopMoving();
                    // Points away from the danger centre on the ground plane. A block skill flips
                    // this to face the danger instead.
                    Vector3 dir = this.transform.position - danger.DangerCenter;
                    dir.y = 0.0f;
                    // Invert for skills, not ranged attacks.
                    if (evadeTool is CSkillBlock)
                    {
                        dir = -dir;
                    }
                    // Facing is set directly on the transform before Use, so the tool is used with
                    // the new heading.
                    this.transform.forward = dir.normalized;
                    evadeTool.Use();
                    // One roll is spent for each evasion that is actually used.
                    m_blackBoard.Write(EBlackboardVar.BOT_CURRENT_ROLLS, rolls - 1);
                    return Behave.Runtime.BehaveResult.Success;
                }
            }
        }
        else if (evadeTool is CSkillBlock)
        {
            // Once the danger drops to courage or below, a block skill is interrupted rather than
            // left active.
            evadeTool.Interrupt();
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Keeps the bot near the closest real player with two distances. It starts getting back when
    /// farther than maxdist and stops once within closeenough. Example with 12 and 6: at 13 units
    /// the flag is set (Success). Later ticks write the player's position as BOT_GO_TO_POSITION
    /// (Success). At 6 or less the actor stops and both entries are cleared (Failure).
    /// </summary>
    public override Behave.Runtime.BehaveResult TickGetBackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        bool isGettingBack = false;
        float maxdist;
        float closeenough;
        Transform closestPlayer = null;
        float closestDist = -1.0f;
        m_blackBoard.Read(EBlackboardVar.BOT_MAX_DIST, out maxdist);
        m_blackBoard.Read(EBlackboardVar.BOT_CLOSE_ENOUGH_DIST, out closeenough);

        // Find closest player
        Collider[] list = this.GetRealPlayersHeroes();
        // Finds the closest living, non-riding player other than this actor. closestDist starts at
        // -1 to mean "none yet", so the first valid player is always taken.
        for (int i = 0, size = list.Length; i < size; ++i)
        {
            CActor hero = list[i].GetComponent<CActor>();
            if (hero == null || hero.IsDead())
            {
                continue;
            }
            CGPCanRide canRide = hero.GetComponent<CGPCanRide>();
            if (canRide && canRide.IsRiding())
            {
                continue;
            }
            if (hero.gameObject != this.transform.gameObject)
            {
                float dist = Vector3.Distance(hero.transform.position, this.transform.position);
                if (closestDist < 0)
                {
                    closestDist = dist;
                    closestPlayer = hero.transform;
                }
                else if (closestDist > dist)
                {
                    closestDist = dist;
                    closestPlayer = hero.transform;
                }
            }
        }
        m_blackBoard.Read(EBlackboardVar.BOT_IS_GETTING_BACK, out isGettingBack);

        // If there is no player near, this bot doesn't need to return.
        if (closestPlayer == null)
        {
            // With no player to follow, a stale getting-back flag is cleared so BotIsOnNormalMode
            // reports normal again.
            if (isGettingBack)
            {
                m_blackBoard.Write(EBlackboardVar.BOT_IS_GETTING_BACK, false);
            }
            return Behave.Runtime.BehaveResult.Failure;
        }

        // Ok, somebody is near.
        IList<CActor> enemiesThatHurtThisBot = m_blackBoard.Actor.GetFaction().GetAllThatHitMeInRange(this.transform.position, 40f);
        Collider[] aliveEnemies = CGameplayUtilities.GetAliveActors<CActor>(enemiesThatHurtThisBot);
        if (aliveEnemies.Count() <= 0)
        {
            maxdist = 12f;
            closeenough = 6f;
        }



        if (isGettingBack)
        {
            if (closestDist <= closeenough)
            {
                m_blackBoard.Actor.StopMoving();
                m_blackBoard.Write(EBlackboardVar.BOT_IS_GETTING_BACK, false);
                m_blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, Vector3.zero);
                return Behave.Runtime.BehaveResult.Failure;
            }
            else
            {
                // Go near it.
                m_blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, closestPlayer.position);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        else
        {
            // The tick that raises the flag does not move the actor. Movement starts on the next
            // tick, when the flag branch above writes the player's position.
            if (closestDist > maxdist)
            {
                m_blackBoard.Write(EBlackboardVar.BOT_IS_GETTING_BACK, true);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Returns the colliders of players controlled by people. In a match, these are the heroes of
    /// seats that are not bots. Otherwise, they are party players that have a hero input brain with
    /// a profile and are not on break.
    /// </summary>
    private Collider[] GetRealPlayersHeroes()
    {
        List<Collider> players;
        if (CMatchController.GetInstance().IsInMatch())
        {
            // If in an over-arena, get who is in the match and if it is not
            // a bot, the player is indeed there.
            players = new List<Collider>();
            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
            for (int i = 0; i < seats.Length; ++i)
            {
                if (seats[i].IsBot == false)
                {
                    CHeroActor hero = seats[i].GameplayInfo.Hero;
                    if (hero != null)
                    {
                        // A seat whose hero is null adds nothing, so the result can be shorter
                        // than the seat count or empty.
                        players.Add(hero.collider);
                    }
                }
            }
            return players.ToArray();
        }

        // Cool. then get from the player array.
        players = new List<Collider>(CGameDirector.GetInstance().GetPartySystem().GetPlayers());
        // Remove non-Real players
        for (int i = players.Count - 1; i >= 0; --i)
        {
            // The loop runs from the end so that RemoveAt does not shift entries that are still to
            // be checked.
            CHeroInputBrain heroInputAI = players[i].GetComponent<CHeroInputBrain>();
            if (heroInputAI == null
             || heroInputAI.GetRelatedProfile() == null
             || heroInputAI.isOnBreak)
            {
                players.RemoveAt(i);
            }
        }

        return players.ToArray();
    }


    /// <summary>
    /// Bot revive. When a dead party player within 6 units can be interacted with, the bot stops,
    /// clears its movement flags and sends an interact command. When that player is farther away,
    /// its position becomes BOT_GO_TO_POSITION and the moving-to-revive flag is set. Only the first
    /// eligible dead player in the list is handled on each tick.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBotReviveAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CMatchController mach = CMatchController.GetInstance();
        // In the match level named "DinoRide" this node always fails.
        if (mach.IsInMatch() && mach.GetCurrentLevel() == "DinoRide")
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        // Here we are searching for the best friend to me. Not enemies.
        CHeroActor thisActor = (CHeroActor)m_blackBoard.Actor;
        // The cast above throws unless the blackboard's actor is a CHeroActor.
        bool isMovingToRevive = false;
        m_blackBoard.Read(EBlackboardVar.BOT_MOVING_TO_REVIVE, out isMovingToRevive);
        // A dead actor, or one that may not interact, cannot revive. A stale moving flag is
        // cleared so the other bot nodes go back to normal mode.
        if (thisActor.IsDead() || !thisActor.CanAnd(ERules.INTERACT))
        {
            if (isMovingToRevive)
            {
                m_blackBoard.Write(EBlackboardVar.BOT_MOVING_TO_REVIVE, false);
            }
            return Behave.Runtime.BehaveResult.Failure;
        }
        // While the current raise target is still dead, the revive in progress is kept going with
        // Success and no new search.
        if (thisActor.GetRaiseTarget() != null
         && thisActor.GetRaiseTarget().IsDead())
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        // This actor is alive at this point, so it cannot appear in the dead list and needs no
        // self check.
        Collider[] deadActors = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        deadActors = CGameplayUtilities.GetDeadActors<Collider>(deadActors);
        for (int i = 0; i < deadActors.Length; i++)
        {
            CHeroActor hero = deadActors[i].GetComponent<CHeroActor>();
            if (hero != null && hero.STCanInteract(thisActor))
            {
                // The 6-unit interact distance also appears in TickReviveAction.
                if (Vector3.Distance(hero.transform.position, this.transform.position) <= 6.0f)
                {
                    thisActor.StopMoving();
                    m_blackBoard.Write(EBlackboardVar.BOT_MOVING_TO_REVIVE, false);
                    m_blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, Vector3.zero);
                    hero.ExternalExecute(new CInteractCmd(thisActor));
                }
                else
                {
                    m_blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, hero.transform.position);
                    m_blackBoard.Write(EBlackboardVar.BOT_MOVING_TO_REVIVE, true);
                }
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // No eligible dead player was found, so the flag is dropped so that targeting and movement
        // stop treating the bot as on a revive run.
        if (isMovingToRevive)
        {
            m_blackBoard.Write(EBlackboardVar.BOT_MOVING_TO_REVIVE, false);
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// While getting back or moving to revive, the bot does not chase its attack target. Otherwise
    /// the target's current position becomes the destination for TickBotGoToAction.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBotMoveToAttackTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Can't move (yet?)
        if (!BotIsOnNormalMode())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        Transform target = null;
        m_blackBoard.Read(EBlackboardVar.BOT_ATTACK_TARGET, out target);
        if (target != null)
        {
            m_blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, target.position);
            return Behave.Runtime.BehaveResult.Success;
        }
        // With no target, the destination is cleared to zero, which makes TickBotGoToAction fall
        // back to waypoints.
        m_blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, Vector3.zero);
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Fires the tool stored in BOT_COOLDOWN_SKILL at BOT_ATTACK_TARGET through BotUseTool. It
    /// fails when casting is blocked, there is no tool, no target, the tool is not ready, or the
    /// target is out of range.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBotCooldownSkillAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        CBaseBrainTool cooldownable;
        m_blackBoard.Read(EBlackboardVar.BOT_COOLDOWN_SKILL, out cooldownable);
        if (cooldownable && BotUseTool(cooldownable))
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Same as the cooldown-skill node but uses BASIC_ATTACK, and it is gated on the attack rule
    /// instead of the cast rule.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBotBasicAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.ATTACK) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        CBaseBrainTool fightable;
        m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out fightable);
        if (fightable && BotUseTool(fightable))
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Tools that do not implement IRangedTool get 999, so in practice they count as always in
    /// range.
    /// </summary>
    private float BotGetToolRange(CBaseBrainTool tool)
    {
        if (!(tool is IRangedTool))
        {
            return 999f;
        }
        IRangedTool ranged = (IRangedTool)tool;
        return ranged.GetRange();
    }

    /// <summary>
    /// The comparison is strict: a target exactly at the tool's range is out of range.
    /// </summary>
    private bool BotIsInToolRange(CBaseBrainTool tool, Vector3 position)
    {
        return Vector3.Distance(position, this.transform.position) < BotGetToolRange(tool);
    }

    /// <summary>
    /// Uses the tool on BOT_ATTACK_TARGET, and returns false when there is no target.
    /// </summary>
    private bool BotUseTool(CBaseBrainTool tool)
    {
        Transform attackTarget = null;
        m_blackBoard.Read(EBlackboardVar.BOT_ATTACK_TARGET, out attackTarget);
        if (attackTarget)
        {
            return BotUseTool(tool, attackTarget.gameObject);
        }
        return false;
    }

    /// <summary>
    /// Runs the steps in order: readiness, range, an instant look at the target, stop moving, then
    /// Use. For a charged tool still in its course after Use, OnRelease is called at once, so the
    /// bot never holds the charge. It returns true only when Use was called.
    /// </summary>
    private bool BotUseTool(CBaseBrainTool tool, GameObject target)
    {
        if (tool.CanUse() == false)
        {
            return false;
        }
        if (target != null)
        {
            if (BotIsInToolRange(tool, target.transform.position))
            {
                m_blackBoard.Actor.InstantLookAt(target.transform.position);
                m_blackBoard.Actor.StopMoving();
                tool.Use();
                if (tool is IChargedBrainTool && tool.IsOnCourse())
                {
                    ((IChargedBrainTool)tool).OnRelease();
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Normal mode means neither the getting-back flag nor the moving-to-revive flag is set.
    /// </summary>
    private bool BotIsOnNormalMode()
    {
        bool isGettingBack = false;
        m_blackBoard.Read(EBlackboardVar.BOT_IS_GETTING_BACK, out isGettingBack);
        bool isMovingToRevive = false;
        m_blackBoard.Read(EBlackboardVar.BOT_MOVING_TO_REVIVE, out isMovingToRevive);
        return !isMovingToRevive && !isGettingBack;
    }


    //--------------------------------------------------             Enemy list builder              ------
    private IList<Component> MyEnemies(float range)
    {
        // Gathers actors this faction can hit within range, leaving out the player-targets,
        // barrels and "Frog" factions. It returns an empty list when the blackboard has no
        // FACTION.
        IList<Component> enemies = new List<Component>();
        IFaction faction;
        if (m_blackBoard.Read(EBlackboardVar.FACTION, out faction))
        {
            IList<CActor> allIHitInRange = faction.GetAllIHitInRange(this.transform.position, range);

            IFaction playerTargets;
            // Factions are looked up by name, taking the enum's ToString for the first two. A
            // lookup that fails leaves that variable unset, and then the inequality test never
            // excludes anyone on its account.
            CFactions.GetInstance().GetFaction(EFactions.PLAYER_TARGETS.ToString(), out playerTargets);
            IFaction barrels;
            CFactions.GetInstance().GetFaction(EFactions.BARRELS.ToString(), out barrels);
            IFaction frog;
            CFactions.GetInstance().GetFaction("Frog", out frog);

            foreach (CActor potentialEnemy in allIHitInRange)
            {
                if (potentialEnemy.GetFaction() != playerTargets && potentialEnemy.GetFaction() != barrels && potentialEnemy.GetFaction() != frog)
                {
                    enemies.Add(potentialEnemy);
                }
            }
        }
        return enemies;
    }

    //--------------------------------------------------             Brain Tools              ------
    private Transform GetRandomTarget()
    {
        // Picks uniformly among MyEnemies at any distance, and returns null when there are none.
        IList<Component> enemies = MyEnemies(float.PositiveInfinity);
        if (enemies.Count == 0)
        {
            return null;
        }
        // The integer Random.Range excludes its upper bound, so the index runs from 0 to Count -
        // 1.
        return enemies[UnityEngine.Random.Range(0, enemies.Count)].transform;
    }

    /// <summary>
    /// Instantly turns the body on the ground plane towards the target.
    /// </summary>
    private void InstaTurnToTarget(Transform target)
    {
        if (target == null)
        {
            return;
        }
        // Height is dropped so that only yaw changes. A target directly above gives a zero vector
        // to InstantTurnTo.
        Vector3 forward = target.transform.position - this.transform.position;
        forward.y = 0;
        this.m_motorEngine.InstantTurnTo(forward.normalized);
    }


    #region Brain Body implementation

    //--------------------------------------------------             COMBO              ------
    public override Behave.Runtime.BehaveResult TickIsInComboAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Three outcomes: Failure when there is no combo tool or it is not in a combo, Running as
        // the comment below describes, and Success otherwise. GetHippoMoveTarget may also pick a
        // new move target here as a side effect.
        CElephantComboAttack combo;
        bool result = m_blackBoard.Read(EBlackboardVar.HIPPO_COMBO_TOOL, out combo);
        if (combo == null || !combo.IsOnCombo)
        {
            // no combo, no sucess
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform target = GetHippoMoveTarget();
        // A combo still cooling down with the target in range returns Running, which holds the tree
        // until the combo can go.
        if (!combo.CanUse() && target != null && HippoComboCondition(combo, target))
        {
            // has a combo waiting to do, do not do anything else
            return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Success;
    }
    public override Behave.Runtime.BehaveResult TickComboAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CElephantComboAttack combo;
        bool result = m_blackBoard.Read(EBlackboardVar.HIPPO_COMBO_TOOL, out combo);
        Transform target = GetHippoMoveTarget();
        // All four conditions must hold: a tool, a move target, readiness and range. The body then
        // turns instantly to face the target and uses the combo.
        if (combo == null || target == null || !combo.CanUse() || !HippoComboCondition(combo, target))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        InstaTurnToTarget(target);
        combo.Use();
        return Behave.Runtime.BehaveResult.Success;
    }

    //--------------------------------------------------             FLY AND POO              ------
    public override Behave.Runtime.BehaveResult TickFlyAndPooAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Two phases. While the poo attack is in its course, the node steers toward the other
        // target and stamps HIPPO_LAST_POO_TIME. While it is ready and flying is possible, the
        // node steers toward the move target and drops the poo once the fly delay has passed and
        // the target is close enough. Both phases return Running, and anything else fails.
        CElephantFlyingPooAttack poo;
        m_blackBoard.Read(EBlackboardVar.HIPPO_POO_TOOL, out poo);
        if (poo != null)
        {
            if (poo.IsOnCourse())
            {
                Transform target = GetHippoOtherTarget();
                // has a poo waiting to do, do not do anything else
                if (target != null)
                {
                    Vector3 dir = target.transform.position - this.transform.position;
                    dir.y = 0;
                    this.m_motorEngine.TurnTo(dir.normalized);
                    if (!this.m_motorEngine.IsMoving())
                    {
                        this.m_motorEngine.StartMoving();
                    }
                }
                // The stamp is refreshed on every tick of the course, so
                // TickTryToLandSmashAction's after-poo delay is measured from the last tick of the
                // poo.
                m_blackBoard.Write(EBlackboardVar.HIPPO_LAST_POO_TIME, Time.time);
                return Behave.Runtime.BehaveResult.Running;
            }
            else if (poo.CanUse() && CanFly())
            {
                // we can stop fly here an poo
                Transform target = GetHippoMoveTarget();
                if (null != target)
                {
                    Vector3 dir = target.transform.position - this.transform.position;
                    dir.y = 0;
                    this.m_motorEngine.TurnTo(dir.normalized);
                    if (!this.m_motorEngine.IsMoving())
                    {
                        this.m_motorEngine.StartMoving();
                    }
                }

                // Example: flight began at 10 s and the poo delay is 2 s. At 12.5 s, with the
                // target within HIPPO_POO_BEGIN_DISTANCE, Use is called. At 11.5 s the node keeps
                // steering and returns Running.
                float lastFly;
                m_blackBoard.Read(EBlackboardVar.HIPPO_FLY_BEGIN_TIME, out lastFly);
                float flyBegin;
                m_blackBoard.Read(EBlackboardVar.HIPPO_POO_SECONDS_AFTER_FLY_BEGIN, out flyBegin);
                // check if we can poo
                if (Time.time - lastFly > flyBegin && target != null && HippoPooCondition(poo, GetHippoMoveTarget()))
                {
                    // The distance check calls GetHippoMoveTarget again rather than using the
                    // local target.
                    poo.Use();
                }

                return Behave.Runtime.BehaveResult.Running;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    //--------------------------------------------------             LAND SMASH              ------
    public override Behave.Runtime.BehaveResult TickTryToLandSmashAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Steers toward the move target and smashes down once the tool is ready, the after-poo
        // delay has passed and the target is within HIPPO_LAND_DISTANCE. It returns Running while
        // waiting and fails only when there is no land tool.
        CElephantStopFlyTool smash;
        m_blackBoard.Read(EBlackboardVar.HIPPO_LAND_TOOL, out smash);
        if (smash != null)
        {
            Transform target = GetHippoMoveTarget();
            if (target != null)
            {
                Vector3 dir = target.transform.position - this.transform.position;
                dir.y = 0;
                this.m_motorEngine.TurnTo(dir.normalized);
                if (!this.m_motorEngine.IsMoving())
                {
                    this.m_motorEngine.StartMoving();
                }
            }

            float lastPoo;
            m_blackBoard.Read(EBlackboardVar.HIPPO_LAST_POO_TIME, out lastPoo);
            float beginTimeAfterPoo;
            m_blackBoard.Read(EBlackboardVar.HIPPO_LAND_AFTER_POO, out beginTimeAfterPoo);
            // The land time is written on every tick while the land tool exists, including ticks
            // spent waiting. TickTurretModeAction's after-land delay therefore counts from the
            // latest of these ticks.
            m_blackBoard.Write(EBlackboardVar.HIPPO_LAST_LAND_TIME, Time.time);

            // check if we can land
            if (smash.CanUse() && Time.time - lastPoo > beginTimeAfterPoo && target != null && HippoLandCondition(smash, target))
            {
                smash.Use();
                return Behave.Runtime.BehaveResult.Success;
            }
            // Example: last poo at 20 s with a 1.5 s delay. Ticks before 21.5 s return Running.
            // Later ticks use the smash once the target is in range.
            return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    //--------------------------------------------------             FLY              ------
    public override Behave.Runtime.BehaveResult TickCanFlyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Wraps CanFly so the tree can test the fly tool's flag.
        if (CanFly())
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// False when there is no fly tool. Otherwise it returns the tool's CanFly flag, which is
    /// separate from its CanUse.
    /// </summary>
    private bool CanFly()
    {
        CElephantFlyTool fly = null;
        m_blackBoard.Read(EBlackboardVar.HIPPO_FLY_TOOL, out fly);
        return fly != null && fly.CanFly;
    }
    /// <summary>
    /// Starts flying and records the start time that TickFlyAndPooAction uses to delay the first
    /// poo.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTrySimpleFlyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CElephantFlyTool fly;
        m_blackBoard.Read(EBlackboardVar.HIPPO_FLY_TOOL, out fly);
        if (fly == null || !fly.CanUse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        fly.Use();
        m_blackBoard.Write(EBlackboardVar.HIPPO_FLY_BEGIN_TIME, Time.time);
        return Behave.Runtime.BehaveResult.Success;
    }

    //--------------------------------------------------             LAZER with MODE              ------
    public override Behave.Runtime.BehaveResult TickTurretModeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // The laser starts only after HIPPO_LASER_AFTER_LAND seconds have passed since the last
        // land stamp. Example: landed at 30 s with a 3 s delay, so the node fails until 33 s.
        CLaserModeTool laser;
        m_blackBoard.Read(EBlackboardVar.HIPPO_LASER_TOOL, out laser);
        float lastLandTime;
        m_blackBoard.Read(EBlackboardVar.HIPPO_LAST_LAND_TIME, out lastLandTime);
        float afterLandDelay;
        m_blackBoard.Read(EBlackboardVar.HIPPO_LASER_AFTER_LAND, out afterLandDelay);
        if (laser == null || Time.time - lastLandTime < afterLandDelay)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // While the turret mode is active, the body snaps to the current best target each tick and
        // returns Running so the tree holds this node.
        if (laser.IsOnTurretMode)
        {
            Transform target = GetHippoRandomTarget();
            InstaTurnToTarget(target);
            return Behave.Runtime.BehaveResult.Running;
        }
        // Starting the laser needs the other target rather than the move target, and it returns
        // Running straight after Use.
        Transform newTarget = GetHippoOtherTarget();
        if (newTarget == null || !laser.CanUse() || !HippoLaserCondition(laser, newTarget))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        InstaTurnToTarget(newTarget);
        laser.Use();
        return Behave.Runtime.BehaveResult.Running;
    }

    //--------------------------------------------------             BUBBLE              ------
    public override Behave.Runtime.BehaveResult TickBubbleAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Aims at the other target, not the move target, and returns Success only when the bubble
        // was used.
        CRangedAttack2 bubble;
        m_blackBoard.Read(EBlackboardVar.HIPPO_BUBBLE_TOOL, out bubble);

        Transform target = GetHippoOtherTarget();

        if (bubble == null || target == null || !bubble.CanUse() || !HippoBubbleCondition(bubble, target))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        InstaTurnToTarget(target);
        bubble.Use();
        return Behave.Runtime.BehaveResult.Success;
    }

    //--------------------------------------------------             FLYING STATE              ------
    public override Behave.Runtime.BehaveResult TickIsFlyingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Reports the flight state stored on the blackboard. Nothing in this class writes that
        // entry.
        bool isFlying = false;
        m_blackBoard.Read(EBlackboardVar.HIPPO_FLY_STATE, out isFlying);
        return isFlying ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
    }


    //--------------------------------------------------             CHARGE              ------
    public override Behave.Runtime.BehaveResult TickHippoChargeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Charges the move target only when it is at least the charge range away (see
        // HippoChargeCondition).
        CFactionCharge charge;
        m_blackBoard.Read(EBlackboardVar.HIPPO_CHARGE_TOOL, out charge);
        Transform target = GetHippoMoveTarget();

        if (charge == null || target == null || !charge.CanUse() || !HippoChargeCondition(charge, target))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        InstaTurnToTarget(target);
        charge.Use();
        return Behave.Runtime.BehaveResult.Success;
    }

    //--------------------------------------------------             MOVE              ------
    public override Behave.Runtime.BehaveResult TickHippoGoToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Shares the generic walk-to-best-target node, including its walk-rule and resting gates.
        return TickGoToTargetAction(sender, stringParameter, floatParameter, agent, data);
    }

    //--------------------------------------------------              Hippo Helpers              ------
    private Transform GetHippoOtherTarget()
    {
        // Returns a second target that is different from the move target and alive, keeping the
        // stored one while it stays valid. When a new one is needed, it re-rolls GetRandomTarget
        // up to 5 times. The result is stored even when it is null or still equals the move
        // target.
        Transform currentRandomTarget;
        m_blackBoard.Read(EBlackboardVar.HIPPO_OTHER_TARGET, out currentRandomTarget);
        Transform movingTo = GetHippoMoveTarget();
        // try some times to find a random target different than moving to one and not dead
        if (currentRandomTarget == null || currentRandomTarget == movingTo || currentRandomTarget.GetComponent<CActor>().IsDead())
        {
            // All the work is in the for header. The condition is tested against the current value
            // before the first roll. Each increment step rolls a new target, giving at most 5
            // rolls.
            for (int i = 0;
                (currentRandomTarget == null || currentRandomTarget == movingTo || currentRandomTarget.GetComponent<CActor>().IsDead())
                && i < 5;
                currentRandomTarget = GetRandomTarget(), i++)
            {
            }

            // Written back so later ticks keep the same other target while it stays valid.
            m_blackBoard.Write(EBlackboardVar.HIPPO_OTHER_TARGET, currentRandomTarget);
            if (currentRandomTarget != null)
            {
                CUnityUtils.DrawCircle(currentRandomTarget.position, currentRandomTarget.forward, 5, 10, Color.red, 1.0f);
            }
        }
        return currentRandomTarget;
    }
    /// <summary>
    /// Despite the name, this returns GetBestTarget, which prefers the live m_forced actor and is
    /// not random.
    /// </summary>
    private Transform GetHippoRandomTarget()
    {
        return GetBestTarget();
    }
    /// <summary>
    /// Keeps the move target for a random duration. A new one is picked when the target is null or
    /// dead, or when lastPick &lt; Time.time - duration. Example: picked at 10 s with a 4 s
    /// duration, it is kept until the time passes 14 s.
    /// </summary>
    private Transform GetHippoMoveTarget()
    {
        float lastPick;
        m_blackBoard.Read(EBlackboardVar.HIPPO_LAST_MOVING_TARGET_GATHER, out lastPick);
        Transform currentTarget;
        m_blackBoard.Read(EBlackboardVar.HIPPO_MOVING_TARGET, out currentTarget);
        float currentDuration;
        m_blackBoard.Read(EBlackboardVar.HIPPO_MOVING_TARGET_DURATION, out currentDuration);
        if (currentTarget == null || lastPick < Time.time - currentDuration || currentTarget.GetComponent<CActor>().IsDead())
        {
            // get randomize time, randomize target
            currentTarget = GetRandomTarget();
            // The new move target also becomes m_forced, so GetBestTarget returns this same actor
            // while it lives.
            m_forced = currentTarget != null ? currentTarget.GetComponent<CActor>() : null;
            m_blackBoard.Write(EBlackboardVar.HIPPO_MOVING_TARGET, currentTarget);
            float durationMin;
            float durationMax;
            m_blackBoard.Read(EBlackboardVar.HIPPO_MOVING_TARGET_DURATION_MIN, out durationMin);
            m_blackBoard.Read(EBlackboardVar.HIPPO_MOVING_TARGET_DURATION_MAX, out durationMax);
            m_blackBoard.Write(EBlackboardVar.HIPPO_LAST_MOVING_TARGET_GATHER, Time.time);
            // The next duration is drawn uniformly between the minimum and maximum stored on the
            // blackboard, and it is stored together with the pick time.
            m_blackBoard.Write(EBlackboardVar.HIPPO_MOVING_TARGET_DURATION, Random.Range(durationMin, durationMax));
            if (currentTarget != null)
            {
                m_blackBoard.Read(EBlackboardVar.HIPPO_MOVING_TARGET_DURATION, out currentDuration);
                CUnityUtils.DrawCircle(currentTarget.position, currentTarget.forward, 5, 10, Color.blue, 1.0f);
            }
        }
        return currentTarget;
    }

    //--------------------------------------------------             POO              ------
    private bool HippoPooCondition(CElephantFlyingPooAttack poo, Transform target)
    {
        // Passes when the distance is at most HIPPO_POO_BEGIN_DISTANCE, the inclusive form of "not
        // farther than".
        float minToStart;
        m_blackBoard.Read(EBlackboardVar.HIPPO_POO_BEGIN_DISTANCE, out minToStart);
        bool pass =
           !(Vector3.Distance(target.transform.position, this.transform.position) > minToStart);
        return pass;
    }
    /// <summary>
    /// Same inclusive distance test as the poo condition, using HIPPO_LAND_DISTANCE.
    /// </summary>
    private bool HippoLandCondition(CElephantStopFlyTool land, Transform target)
    {
        float minToStart;
        m_blackBoard.Read(EBlackboardVar.HIPPO_LAND_DISTANCE, out minToStart);
        bool pass =
           !(Vector3.Distance(target.transform.position, this.transform.position) > minToStart);
        return pass;
    }

    //--------------------------------------------------             LAZER              ------
    private bool HippoLaserCondition(CLaserModeTool laser, Transform target)
    {
        return true;
    }

    //--------------------------------------------------             BUBBLE              ------
    private bool HippoBubbleCondition(CRangedAttack2 bubble, Transform target)
    {
        return true;
    }

    //--------------------------------------------------             COMBO              ------
    private bool HippoComboCondition(CElephantComboAttack combo, Transform target)
    {
        // Passes when the target is within the combo's range, inclusive.
        if (Vector3.Distance(target.transform.position, this.transform.position) > combo.GetRange())
        {
            return false;
        }
        return true;
    }

    //--------------------------------------------------             CHARGE              ------
    private bool HippoChargeCondition(CFactionCharge charge, Transform target)
    {
        // The charge range acts as a minimum here. Example: with range 8, a target 5 units away
        // fails and one 10 units away passes.
        if (Vector3.Distance(target.transform.position, this.transform.position) < charge.GetRange())
        {
            // too near for charge
            return false;
        }
        return true;
    }

    #endregion





    /// <summary>
    /// Exposes the tree's configured tick frequency.
    /// </summary>
    public float GetFrequency()
    {
        return m_behavior.Frequency;
    }

    /// <summary>
    /// Overrides GetBestTarget while the actor lives. Passing null, or the actor dying, returns to
    /// normal selection.
    /// </summary>
    public void SetForced(CActor forced)
    {
        m_forced = forced;
    }

    /// <summary>
    /// Must be called by the owner for the behaviour to run. Each call performs one tree tick.
    /// </summary>
    public void Update()
    {
        m_behavior.Tick();
    }

    /// <summary>
    /// Fallback for tree ticks with no matching node body. It logs the sender's name and returns
    /// Success so the tree keeps running.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.Tree sender, bool init)
    {
        Debug.LogWarning("Wrong Name! " + sender.Name);
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Always picks the first ID given. An empty ID array would throw on the index.
    /// </summary>
    public override int SelectTopPriority(Behave.Runtime.Tree sender, params int[] IDs)
    {
        return IDs[0];
    }
    public override void Reset(Behave.Runtime.Tree sender)
    {

    }

    #region BeholderMage
    /// <summary>
    /// Returns Success on every path, so this node never blocks a sequence. Its only effect is to
    /// use the ray when it is ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderRayOfAwesomeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CBeholderRayOfAwesome skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_RAY_OF_AWESOME, out skill);

        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Success;
    }

    public override Behave.Runtime.BehaveResult TickBeholderRayOfCurseAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CBeholderRayOfCurse skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_RAY_OF_CURSE, out skill);

        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        // A curse ray whose target is gone or dead is interrupted before the readiness check, so a
        // fresh use can follow on the same tick.
        CActor target = skill.GetCurrentTarget();
        if (!target || target.IsDead())
        {
            skill.Interrupt();
        }

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Keeps this actor between the first beholder found among the enemies and the first party
    /// player. It returns Success while walking, and Failure once in place, after facing the player
    /// and stopping.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderGetCloserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Collider[] enemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();

        CBeholderActor beholder = null;
        for (int i = 0; i < enemies.Length; ++i)
        {
            CBeholderActor test = enemies[i].GetComponent<CBeholderActor>();
            if (test)
            {
                beholder = test;
                break;
            }
        }

        if (!beholder)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        //-------------

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        // With no players the node fails before reading any distances.
        if (players.Length <= 0)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        GameObject player = players[0].gameObject;

        float distFromBeholder;
        m_blackBoard.Read(EBlackboardVar.TANK_BEHOLDER_DISTANCE_FROM_BEHOLDER, out distFromBeholder);

        float minDistFromBeholder;
        m_blackBoard.Read(EBlackboardVar.TANK_BEHOLDER_CLOSE_RANGE, out minDistFromBeholder);

        // The goal is the player's position clamped to at most distFromBeholder from the beholder
        // along the line between them. Example: beholder at the origin, player 20 units away,
        // distance 8 gives a goal 8 units toward the player.
        Vector3 to = player.transform.position - beholder.transform.position;

        Vector3 targetPos = player.transform.position;
        if (to.magnitude > distFromBeholder)
        {
            targetPos = beholder.transform.position + to.normalized * distFromBeholder;
        }

        // Walks while more than TANK_BEHOLDER_CLOSE_RANGE from the goal. Within it, the actor
        // turns to face the player and stops.
        if (Vector3.Distance(targetPos, this.transform.position) > minDistFromBeholder)
        {
            GoTo(targetPos, Vector3.zero, 0);
            return Behave.Runtime.BehaveResult.Success;
        }

        m_blackBoard.Actor.TurnTo(player.transform.position - this.transform.position);

        if (m_blackBoard.Actor.IsMoving())
        {
            m_blackBoard.Actor.StopMoving();
        }

        return Behave.Runtime.BehaveResult.Failure;
    }
    #endregion

    #region BeholderBoss
    /// <summary>
    /// Picks the boss's move target. A cursed player takes priority and skips the cooldown.
    /// Otherwise a living target is kept until the change cooldown has passed, and then a random
    /// alive player is picked. The node always returns Success.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderBossFindTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CActor currentTarget = null;
        CActor cursedTarget = null;

        m_blackBoard.Read(EBlackboardVar.BEHOLDER_MOVE_TARGET, out currentTarget);

        float lastTargetChanged;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_LAST_TARGET_CHANGED, out lastTargetChanged);

        float targetChangeCooldown;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_TARGET_CHANGE_COOLDOWN, out targetChangeCooldown);

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        players = CGameplayUtilities.GetAliveActors<Collider>(players);

        // Only the first cursed player in list order is taken.
        for (int i = 0; i < players.Length; ++i)
        {
            CActor player = players[i].GetComponent<CActor>();
            if (player && !player.IsDead() && player.HasStatus<CStatusCurse>())
            {
                cursedTarget = player;
                break;
            }
        }

        // Example: cooldown 6 s, last change at 10 s, target alive. At 14 s the target is kept. At
        // 16.1 s a new random pick is made.
        if (!cursedTarget && currentTarget && !currentTarget.IsDead() && Time.time - lastTargetChanged < targetChangeCooldown)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        // The change time is stamped only when a target is assigned. With no alive players the
        // target is cleared and the stamp is left as it was.
        if (players.Length > 0)
        {
            if (cursedTarget)
            {
                currentTarget = cursedTarget;
            }
            else
            {
                currentTarget = players[UnityEngine.Random.Range(0, players.Length)].GetComponent<CActor>();
            }
            m_blackBoard.Write(EBlackboardVar.BEHOLDER_LAST_TARGET_CHANGED, Time.time);
        }
        else
        {
            currentTarget = null;
        }
        m_blackBoard.Write(EBlackboardVar.BEHOLDER_MOVE_TARGET, currentTarget);

        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Walks toward BEHOLDER_MOVE_TARGET while more than 5 units away and returns Success. Closer
    /// than that, or with no target, it stops and fails.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderBossGoToAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CActor currentTarget = null;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_MOVE_TARGET, out currentTarget);

        if (currentTarget && Vector3.Distance(currentTarget.transform.position, this.transform.position) > 5f)
        {
            GoTo(currentTarget.transform.position, Vector3.zero, 0);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (m_blackBoard.Actor.IsMoving())
        {
            m_blackBoard.Actor.StopMoving();
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Does not fire the shotgun. It lines up a shot by storing a look position and the skill, and
    /// TickBeholderTurningAction fires it once the boss faces that spot. It also stops moving so
    /// the turn can finish.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderShotgunAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CShotgunRangedAttack skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_BOSS_SHOTGUN, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // Candidates are alive actors on the player layers within the skill's range.
        Collider[] players = Physics.OverlapSphere(this.transform.position, skill.m_range, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        if (players.Length > 0)
        {
            players = CGameplayUtilities.SortDistancesBottomUp(this.transform.position, players);

            // A cursed player in the sorted list is preferred. Otherwise the first entry of the
            // distance-sorted list is used.
            Collider target = null;
            for (int i = 0; i < players.Length; ++i)
            {
                CActor actor = players[i].GetComponent<CActor>();
                if (actor && actor.HasStatus<CStatusCurse>())
                {
                    target = players[i];
                    break;
                }
            }

            if (!target)
            {
                target = players[0];
            }

            if (skill.CanUse())
            {
                m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, target.transform.position);
                m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, skill);

                if (m_blackBoard.Actor.IsMoving())
                {
                    m_blackBoard.Actor.StopMoving();
                }

                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    public override Behave.Runtime.BehaveResult TickBeholderMortarAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CRangedAttack2 skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_BOSS_MORTAR, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // Candidates come from within the mortar's real range on player layers. A cursed player is
        // preferred, otherwise a random candidate.
        Collider[] players = Physics.OverlapSphere(this.transform.position, skill.GetRealRange(), CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        if (players.Length > 0 && skill.CanUse())
        {
            Collider target = null;

            for (int i = 0; i < players.Length; ++i)
            {
                CActor actor = players[i].GetComponent<CActor>();
                if (actor && actor.HasStatus<CStatusCurse>())
                {
                    target = players[i];
                    break;
                }
            }

            if (!target)
            {
                target = players[UnityEngine.Random.Range(0, players.Length)];
            }

            // The shell lands on a floor-projected point up to 5 units from the target. The boss
            // still lines up on the target's exact position.
            skill.SetTarget(CUnityUtils.ProjectOnFloor(target.transform.position + UnityEngine.Random.insideUnitSphere * 5f));

            if (m_blackBoard.Actor.IsMoving())
            {
                m_blackBoard.Actor.StopMoving();
            }

            m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, target.transform.position);
            m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, skill);
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Fires the explosion when enough alive players are within two thirds of its radius. Example:
    /// radius 9 checks 6 units.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderExplosionAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CBeholderEnergyExplosion skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_BOSS_EXPLOSION, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Collider[] players = Physics.OverlapSphere(this.transform.position, skill.m_explosionRadius / 1.5f, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
        players = CGameplayUtilities.GetAliveActors<Collider>(players);

        Collider target = null;

        for (int i = 0; i < players.Length; ++i)
        {
            CActor actor = players[i].GetComponent<CActor>();
            if (actor && actor.HasStatus<CStatusCurse>())
            {
                target = players[i];
                break;
            }
        }

        // The minimum is 2 targets. It drops to 1 when a cursed player is inside, or when at most
        // one player is inside. Example: one uncursed player gives 1 and fires. Three players give
        // 2 and fire. No players fails.
        int minTargets = 2;
        if (target)
        {
            minTargets = 1;
        }

        if (players.Length <= 1)
        {
            minTargets = 1;
        }

        if (players.Length >= minTargets && skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Teleports toward a chosen enemy-side position. It returns Success whenever the skill is
    /// ready, even when no destination was chosen and Use was skipped.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderTeleportAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CBeholderSwapPosition skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_BOSS_TELEPORT, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (skill.CanUse())
        {
            CActor currentTarget = null;
            m_blackBoard.Read(EBlackboardVar.BEHOLDER_MOVE_TARGET, out currentTarget);

            Collider[] beholders = CGameDirector.GetInstance().GetPartySystem().GetEnemies();

            // Starts at the boss's own distance to its move target, so a candidate must be closer
            // to the target than the boss is. With no move target it stays infinite and only a
            // damaged creep can be chosen.
            float jumpTargetDist = float.PositiveInfinity;
            if (currentTarget)
            {
                jumpTargetDist = Vector3.Distance(currentTarget.transform.position, this.transform.position);
            }
            bool jumpToHasBeholder = false;
            Vector3 jumpTo = Vector3.zero;

            for (int i = 0; i < beholders.Length; ++i)
            {
                CBeholderInvunerableCreepActor creep = beholders[i].GetComponent<CBeholderInvunerableCreepActor>();
                // A living invulnerable creep below full life wins at once and ends the scan, even
                // if a closer-to-target entry was already found.
                if (creep && !creep.IsDead() && creep.GetComponent<CGPLife>().GetLifePercent() < 1f)
                {
                    jumpTo = creep.transform.position;
                    jumpToHasBeholder = true;
                    break;
                }

                if (currentTarget)
                {
                    float targetDist = Vector3.Distance(currentTarget.transform.position, beholders[i].transform.position);
                    if (targetDist < jumpTargetDist)
                    {
                        jumpTargetDist = targetDist;
                        jumpTo = beholders[i].transform.position;
                        jumpToHasBeholder = true;
                    }
                }
            }

            // The boss turns instantly to face the destination before Use.
            if (jumpToHasBeholder)
            {
                m_blackBoard.Actor.InstantTurnTo((jumpTo - this.transform.position).normalized);
                skill.Use();
            }
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Spawns creeps whenever casting is allowed and the skill is ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderSpawnCreepAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CBeholderSpawn skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_BOSS_SPAWN, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Starts the bullet hell whenever casting is allowed and the skill is ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderBulletHellAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CBeholderBulletHell skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_BOSS_BULLET_HELL, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Fires whatever skill a casting node lined up, once the boss faces the stored position, using
    /// the shared BEHOLDER_LINED_UP_* keys. With nothing lined up it returns Success.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickBeholderTurningAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CBaseBrainTool skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, out skill);

        if (skill)
        {
            Vector3 turnPos = Vector3.zero;
            m_blackBoard.Read(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, out turnPos);

            Vector3 dir = turnPos - this.transform.position;
            dir.y = 0f;
            m_blackBoard.Actor.TurnTo(dir);

            CActor forcedTarget = null;
            m_blackBoard.Read(EBlackboardVar.BEHOLDER_MOVE_TARGET, out forcedTarget);

            // The lined-up skill fires once the facing is within 5 degrees of the target on the
            // ground plane. Until then Running keeps this node running.
            if (CLinearAlgebra.PlanifiedAngle(dir, this.transform.forward) < 5f)
            {
                skill.Use();

                // Both entries are cleared after firing, so the next tick finds no skill and
                // returns Success instead of firing again.
                m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, Vector3.zero);
                m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, null);

                return Behave.Runtime.BehaveResult.Success;
            }
            else
            {
                return Behave.Runtime.BehaveResult.Running;
            }
        }

        return Behave.Runtime.BehaveResult.Success;
    }


    /// <summary>
    /// Treant version of target selection. It shares the BEHOLDER_MOVE_TARGET, change-time and
    /// cooldown keys with the beholder boss. A CPvEBossThreshold component is required on the
    /// owner.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantTargetFindAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CActor currentTarget = null;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_MOVE_TARGET, out currentTarget);

        float lastTargetChanged;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_LAST_TARGET_CHANGED, out lastTargetChanged);

        float targetChangeCooldown;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_TARGET_CHANGE_COOLDOWN, out targetChangeCooldown);

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        players = CGameplayUtilities.GetAliveActors<Collider>(players);

        Collider berserkTarget = null;
        // When berserk, the first alive player within 8 units becomes the target and the change
        // cooldown is skipped.
        if( this.GetComponent<CPvEBossThreshold>().IsBerserk())
        {
            for (int i = 0; i < players.Length; ++i)
            {
                if (Vector3.Distance(players[i].transform.position, this.transform.position) < 8f)
                {
                    berserkTarget = players[i];
                    break;
                }
            }
        }

        // Example: cooldown 5 s, changed at 20 s. With no berserk target, the live current target
        // is kept until after 25 s.
        if (!berserkTarget && currentTarget && !currentTarget.IsDead() && Time.time - lastTargetChanged < targetChangeCooldown)
        {// don't change so litle time
            return Behave.Runtime.BehaveResult.Success;
        }

        if (players.Length > 0)
        {
            if (berserkTarget)
            {
                currentTarget = berserkTarget.GetComponent<CActor>();
            }
            else
            { // choose any
                currentTarget = players[UnityEngine.Random.Range(0, players.Length)].GetComponent<CActor>();
            }
            
            m_blackBoard.Write(EBlackboardVar.BEHOLDER_LAST_TARGET_CHANGED, Time.time);
        }
        else
        {
            currentTarget = null;
        }

        m_blackBoard.Write(EBlackboardVar.BEHOLDER_MOVE_TARGET, currentTarget);

        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Walks toward BEHOLDER_MOVE_TARGET while more than 6 units away and returns Success. Within 6
    /// units, or with no target, it stops and fails.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantMoveToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CActor currentTarget = null;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_MOVE_TARGET, out currentTarget);

        if (currentTarget && Vector3.Distance(currentTarget.transform.position, this.transform.position) > 6f)
        {
            Vector3 goTo = currentTarget.transform.position;

            // A berserk treant more than 10 units away shifts its goal sideways by 10 units along
            // its own right axis.
            if (this.GetComponent<CPvEBossThreshold>().IsBerserk())
            {
                if (Vector3.Distance(currentTarget.transform.position, this.transform.position) > 10f)
                {
                    float lastStrafe;
                    m_blackBoard.Read(EBlackboardVar.TREANT_PICK_SIDE_BERSERK_LAST_TIME, out lastStrafe);
                    float berserkCooldown;
                    m_blackBoard.Read(EBlackboardVar.TREANT_PICK_SIDE_BERSERK_COOLDOWN, out berserkCooldown);
                    // A new side is drawn only once the strafe cooldown has passed. Between draws
                    // the stored side is reused, which keeps the offset steady.
                    if (Time.time - lastStrafe > berserkCooldown)
                    {
                        float side = 0f;
                        // Example: a value of 0.2 gives side -1, 0.5 gives +1, and 0.8 gives 0, so
                        // each of left, right and straight has roughly one chance in three.
                        float sideRand = UnityEngine.Random.value;
                        if (sideRand < 0.33f)
                        {
                            side = -1f;
                        }
                        else if (sideRand < 0.66f)
                        {
                            side = 1f;
                        }
                        goTo += side * this.transform.right * 10f;
                        m_blackBoard.Write(EBlackboardVar.TREANT_PICK_SIDE_BERSERK_LAST_TIME, Time.time);
                        m_blackBoard.Write(EBlackboardVar.TREANT_PICK_SIDE_BERSERK_LAST_FLAG, side);
                    }
                    else
                    {
                        float side;
                        m_blackBoard.Read(EBlackboardVar.TREANT_PICK_SIDE_BERSERK_LAST_FLAG, out side);
                        goTo += side * this.transform.right * 10f;
                    }
                }
            }

            GoTo( goTo , Vector3.zero, 0);

            // if my target is a jezz wall, try to break it.
            Vector3 dir = goTo - this.transform.position;
            // Looks up to 5 units toward the goal on the "OtherPlayerTargets" layer.
            RaycastHit hit;
            Physics.Raycast(this.transform.position, dir, out hit, 5, 1 << LayerMask.NameToLayer("OtherPlayerTargets"));

            // With no hit, the RaycastHit keeps a null collider, so this check also covers the
            // case where the raycast returned false.
            if (hit.collider != null)
            {
                CJezzWallActor target = hit.collider.GetComponent<CJezzWallActor>();
                if (target)
                {
                    // A jezz wall in the way takes a 500-damage command from this actor.
                    target.ExternalExecute(new CDamageCmd(m_blackBoard.Actor, 500));
                }
            }

            return Behave.Runtime.BehaveResult.Success;
        }

        if (m_blackBoard.Actor.IsMoving())
        {
            m_blackBoard.Actor.StopMoving();
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Same firing logic as TickBeholderTurningAction on the same lined-up keys: turn, fire within
    /// 5 degrees, clear both entries, otherwise return Running.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantTurningAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CBaseBrainTool skill;
        m_blackBoard.Read(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, out skill);

        if (skill)
        {
            Vector3 turnPos = Vector3.zero;
            m_blackBoard.Read(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, out turnPos);

            Vector3 dir = turnPos - this.transform.position;
            dir.y = 0f;
            m_blackBoard.Actor.TurnTo(dir);

            CActor forcedTarget = null;
            m_blackBoard.Read(EBlackboardVar.BEHOLDER_MOVE_TARGET, out forcedTarget);

            if( CLinearAlgebra.PlanifiedAngle(dir, this.transform.forward) < 5f )
            {
                skill.Use();

                m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, Vector3.zero);
                m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, null);

                return Behave.Runtime.BehaveResult.Success;
            }
            else
            {
                return Behave.Runtime.BehaveResult.Running;
            }


        }

        return Behave.Runtime.BehaveResult.Success;
    }

    public override Behave.Runtime.BehaveResult TickTreantSwingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CAreaStunTool skill;
        m_blackBoard.Read(EBlackboardVar.TREANT_BOSS_SWING, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // Candidates are alive actors on player layers within the stun range.
        Collider[] players = Physics.OverlapSphere(this.transform.position, skill.GetRange(), CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        if (players.Length > 0 && skill.CanUse())
        {
            Collider target = null;
            float maxAngle = 0;
            m_blackBoard.Read(EBlackboardVar.TREANT_SWING_MAX_ANGLE, out maxAngle);

            // The first candidate whose planar angle from the treant's facing is under
            // TREANT_SWING_MAX_ANGLE is chosen, in list order rather than by distance.
            for (int i = 0; i < players.Length; ++i)
            {
                if (CLinearAlgebra.PlanifiedAngle(this.transform.forward, players[i].transform.position - this.transform.position) < maxAngle)
                {
                    target = players[i];
                    break;
                }
            }

            if (target)
            {
                if (m_blackBoard.Actor.IsMoving())
                {
                    m_blackBoard.Actor.StopMoving();
                }
                // The integer Random.Range gives -3 to 2, so the look point is offset up to 3
                // units sideways along the treant's right axis before Use.
                m_blackBoard.Actor.InstantLookAt(target.transform.position + UnityEngine.Random.Range(-3, 3) * this.transform.right);
                skill.Use();

                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Lines up a thrown log at the first player, after sorting, that has no blocking obstacle in
    /// between and is farther than TREANT_LOG_MIN_DISTANCE. TickTreantTurningAction then fires it.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantRangedLogAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CTreantLogTool skill;
        m_blackBoard.Read(EBlackboardVar.TREANT_BOSS_LOG_RANGED, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Collider[] players = Physics.OverlapSphere(this.transform.position, skill.GetRealRange(), CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        players = CGameplayUtilities.SortDistancesUpDown(this.transform.position, players);
        if (players.Length > 0 && skill.CanUse())
        {
            float minimumDist = 0f;
            m_blackBoard.Read(EBlackboardVar.TREANT_LOG_MIN_DISTANCE, out minimumDist);

            for (int i = 0; i < players.Length; ++i )
            {

                Collider target = players[i];
                Vector3 toTarget = target.transform.position - this.transform.position;
                // A capsule of radius 8 between the two positions is tested against the
                // "BlockingObstacle" layer. Any overlap skips that player.
                bool obstacleBetween = Physics.CheckCapsule(this.transform.position, target.transform.position, 8f, 1 << LayerMask.NameToLayer("BlockingObstacle"));
                if (obstacleBetween)
                {
                    continue;
                }

                if (Vector3.Distance(target.transform.position, this.transform.position) > minimumDist)
                {
                    if (m_blackBoard.Actor.IsMoving())
                    {
                        m_blackBoard.Actor.StopMoving();
                    }

                    m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, target.transform.position );
                    m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, skill);

                    return Behave.Runtime.BehaveResult.Success;
                }
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Skipped while berserk. Otherwise it aims the axe near a random alive player and uses it when
    /// ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantSummonAxeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (this.GetComponent<CPvEBossThreshold>().IsBerserk())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CTreantAxeArm skill;
        m_blackBoard.Read(EBlackboardVar.TREANT_SUMMON_AXE, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        if (players.Length > 0)
        {
            // The target is a floor-projected point up to 5 units from the chosen player.
            skill.SetTarget( CUnityUtils.ProjectOnFloor( players[UnityEngine.Random.Range(0, players.Length)].transform.position + UnityEngine.Random.insideUnitSphere * 5f ) );
        }
        else
        {
            // With no alive players, the target is a random point within 5 units of the treant
            // with no floor projection.
            skill.SetTarget(this.transform.position + UnityEngine.Random.insideUnitSphere * 5f);
        }

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Aims a wall near a random alive player and lines it up for TickTreantTurningAction.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantSummonWallAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (this.GetComponent<CPvEBossThreshold>().IsBerserk())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CTreantWallTool skill;
        m_blackBoard.Read(EBlackboardVar.TREANT_SUMMON_WALL, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        players = CGameplayUtilities.GetAliveActors<Collider>(players);
        if (players.Length > 0 && skill.CanUse())
        {
            Collider target = players[UnityEngine.Random.Range(0, players.Length)];
            skill.SetTarget(CUnityUtils.ProjectOnFloor(target.transform.position + UnityEngine.Random.insideUnitSphere * 5f));

            m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_LOOK_POS, target.transform.position);
            m_blackBoard.Write(EBlackboardVar.BEHOLDER_LINED_UP_SKILL, skill);
            // The same player also becomes the move target, with a fresh change time, so
            // TickTreantTargetFindAction keeps it through the change cooldown unless a berserk
            // target appears.
            m_blackBoard.Write(EBlackboardVar.BEHOLDER_MOVE_TARGET, target.GetComponent<CActor>());
            m_blackBoard.Write(EBlackboardVar.BEHOLDER_LAST_TARGET_CHANGED, Time.time);

            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Skipped while berserk. Otherwise it uses lumber mode whenever casting is allowed and the
    /// skill is ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantLumberModeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (this.GetComponent<CPvEBossThreshold>().IsBerserk())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CTreantAxeFrenzyPve skill;
        m_blackBoard.Read(EBlackboardVar.TREANT_LUMBER_MODE, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Skipped while berserk. Otherwise it uses the ultra skill whenever casting is allowed and the
    /// skill is ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTreantUltraAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (this.GetComponent<CPvEBossThreshold>().IsBerserk())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CTreantLogUltra skill;
        m_blackBoard.Read(EBlackboardVar.TREANT_ULTRA_SKILL, out skill);
        if (!skill)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }
    
    #endregion

    #region DragonBoss
    /// <summary>
    /// Returns Success while the heaven tool is dashing, so the sequence holds without calling Use
    /// again.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonUltraAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CDragonHeavenTool up;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_HEAVEN_TOOL, out up);

        if (!up)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (up.m_isDashing)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        if (up.CanUse())
        {
            up.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Jumps toward the preferred reachable hero. Heroes are skipped when a wall lies within the
    /// maximum jump distance along the flat direction to them, cast from 2 units above the dragon.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CDragonJumpTool jump;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_JUMP, out jump);

        if (!jump)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        players = CGameplayUtilities.GetAliveActors<Collider>(players);

        // pick base on priority
        CHeroActor target = null;
        float distFound = 0f;
        for (int i = 0; i < players.Length; ++i)
        {
            CHeroActor hero = players[i].GetComponent<CHeroActor>();
            if (!hero || hero.IsDead())
            {
                continue;
            }

            Vector3 dir = hero.transform.position - this.transform.position;
            dir.y = 0;
            bool wall = Physics.Raycast(this.transform.position + this.transform.up * 2, dir.normalized, jump.m_maxJumpDist, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
            if (wall)
            {
                // cant change target, we found a wall on the way of the hero
                continue;
            }

            // Players controlled by people beat bots, and within the same kind the farther hero
            // wins. Example: a person at 10 then a bot at 20 keeps the person. A bot at 20 then a
            // person at 5 switches to the person.
            float heroDist = Vector3.Distance(players[i].transform.position, this.transform.position);
            bool posBot = CGameplayUtilities.IsBot(target);
            bool heroBot = CGameplayUtilities.IsBot(hero);
            bool dist = heroDist > distFound;
            if (dist && (!heroBot || posBot) || (!heroBot && posBot))
            {
                // change target, either the player is farther, then bot or the bot is farther but the player isn't bot
                target = hero;
                distFound = heroDist;
            }
        }

        // The jump target is the chosen hero's current position.
        if (target && jump.CanUse())
        {
            jump.SetTarget(target.transform.position);
            jump.Use();

            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Uses the breath whenever the tool exists and is ready. No target check is made.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonBreathAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CDragonBreathTool breath;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_BREATH_TOOL, out breath);

        if (!breath)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (breath.CanUse())
        {
            breath.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Picks one melee move in a fixed order: a scratch at a hero close in front, then a tail whip
    /// at a hero close behind, then a tail stomp when someone alive is in the stomp area. Using one
    /// calls Reset on the other two. All three tools must exist or the node fails.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonMeleeStuffAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CDragonScratchTool scratch;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_SCRATCH_TOOL, out scratch);

        if (!scratch)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CDragonTailWhipTool tail;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_TAILWHIP_TOOL, out tail);

        if (!tail)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CDragonTailStomp tailStomp;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_STOMP_TOOL, out tailStomp);

        if (!tailStomp)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        foreach (Collider target in players)
        {
            CHeroActor hero = target.GetComponent<CHeroActor>();
            if (!hero || hero.IsDead())
            {
                continue;
            }
            if (Vector3.Distance(this.transform.position, hero.transform.position) < scratch.m_range)
            {
                // A hero counts as in front when its planar angle from the dragon's facing is
                // below the scratch's minimum cast angle.
                if (CLinearAlgebra.PlanifiedAngle(this.transform.forward, (hero.transform.position - this.transform.position).normalized) < scratch.m_minCastAngle)
                {
                    if (scratch.CanUse())
                    {
                        scratch.Use();
                        tail.Reset();
                        tailStomp.Reset();
                        return Behave.Runtime.BehaveResult.Success;
                    }
                }
            }
        }

        players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        foreach (Collider target in players)
        {
            CHeroActor hero = target.GetComponent<CHeroActor>();
            if (!hero || hero.IsDead())
            {
                continue;
            }
            if (Vector3.Distance(this.transform.position, hero.transform.position) < tail.m_range)
            {
                // A hero counts as behind when its angle exceeds 180 minus the behind angle.
                // Example: a behind angle of 60 needs more than 120 degrees.
                if (CLinearAlgebra.PlanifiedAngle(this.transform.forward, (hero.transform.position - this.transform.position).normalized) > (180f - tail.m_behindAngle))
                {
                    if (tail.CanUse())
                    {
                        tail.Use();
                        scratch.Reset();
                        tailStomp.Reset();
                        return Behave.Runtime.BehaveResult.Success;
                    }
                }
            }
        }

        // The stomp uses the objects currently inside its area collider, reduced to those that are
        // alive.
        GameObject[] inside = tailStomp.m_area.GetComponent<CInsideColliderCheck>().GetWhowsInside().ToArray();
        players = CGameplayUtilities.GetAliveActors(inside);
        if (players.Length > 0)
        {
            if (tailStomp.CanUse())
            {
                tailStomp.Use();
                tail.Reset();
                scratch.Reset();
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    public override Behave.Runtime.BehaveResult TickDragonWingAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CDragonWingAttack wingAttack;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_WING_ATTACK, out wingAttack);

        if (!wingAttack)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (wingAttack.CanUse())
        {
            wingAttack.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Passes once the skill cooldown has elapsed since DRAGON_BOSS_LAST_SKILL_TIME. Example: last
    /// skill at 10 s with a 3 s cooldown passes after 13 s.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonSkillDelayAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        float lastTime;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_LAST_SKILL_TIME, out lastTime);

        float cooldown;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_SKILL_COOLDOWN, out cooldown);

        if (Time.time - lastTime > cooldown)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Stops the dragon when its facing-best target is within chase range, and then reports Success
    /// with no further checks until the walk cooldown expires.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonHasCloseTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        float walkNext;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_WALK_NEXTTIME, out walkNext);
        // Example: stopped at 5 s with a 2 s walk cooldown. Every tick before 7 s returns Success
        // without looking at targets.
        if (Time.time < walkNext)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        Transform target = GetFacingBestTarget();
        if (!target)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        float chaseRange;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_CHASE_RANGE, out chaseRange);
        // Stopping also stops turning, and the next allowed walk time is written only when the
        // stop happens.
        if (Vector3.Distance(target.position, m_blackBoard.Actor.transform.position) < chaseRange)
        {
            if (m_blackBoard.Actor.m_motorEngine.IsMoving())
            {
                m_blackBoard.Actor.m_motorEngine.StopMoving();
                m_blackBoard.Actor.m_motorEngine.StopTurning();
            }
            float walkCooldown;
            m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_WALK_COOLDOWN, out walkCooldown);
            m_blackBoard.Write(EBlackboardVar.DRAGON_BOSS_WALK_NEXTTIME, Time.time + walkCooldown);
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Paths toward the facing-best target. The separation vector is zero here, so
    /// SCATTERED_DISTANCE changes nothing about the destination.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonGoToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_motorEngine == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (!m_blackBoard.Actor.CanAnd(ERules.WALK))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform target = GetFacingBestTarget();

        if (target != null)
        {
            Vector3 separationVec = Vector3.zero;
            Vector3 targetPos = target.position;
            float separation = 0f;
            m_blackBoard.Read(EBlackboardVar.SCATTERED_DISTANCE, out separation);
            return GoTo(targetPos, separationVec, separation) ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Turns the dragon toward its facing-best target at most once per turn cooldown. It skips
    /// turning while breath or jump is in course, and fails only when either tool is missing.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDragonFaceTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CDragonBreathTool breath;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_BREATH_TOOL, out breath);
        if (!breath)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        if (breath.IsOnCourse())
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        CDragonJumpTool jump;
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_JUMP, out jump);
        if (!jump)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        if (jump.IsOnCourse())
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        if (m_blackBoard.Actor.CanAnd(ERules.TURN))
        {
            float turnNext;
            m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_TURN_NEXTTIME, out turnNext);
            // Example: with a 1 s turn cooldown and a turn at 8 s, ticks before 9 s return Success
            // without turning.
            if (Time.time < turnNext)
            {
                return Behave.Runtime.BehaveResult.Success;
            }
            Transform target = GetFacingBestTarget();
            if (target != null)
            {
                Vector3 dir = target.position - this.transform.position;
                dir.y = 0;
                m_blackBoard.Actor.TurnTo(dir.normalized);
                float turnCooldown;
                m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_TURN_COOLDOWN, out turnCooldown);
                m_blackBoard.Write(EBlackboardVar.DRAGON_BOSS_TURN_NEXTTIME, Time.time + turnCooldown);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Success;
    }
    #endregion

    #region MindFlayer
    public override Behave.Runtime.BehaveResult TickUseRayAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Obsolete: Removed on past game design update.
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Uses the ranged attack when ready. The tool read from the blackboard must be present,
    /// because CanUse is called on it directly.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickMindFlayerRangedAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillMindFlayerRangedAttack attack;
        m_blackBoard.Read<CSkillMindFlayerRangedAttack>(EBlackboardVar.MIND_FLAYER_RANGED, out attack);
        if (!attack.CanUse())
        {
            // Skill not ready and/or out of range
            return Behave.Runtime.BehaveResult.Failure;
        }
        attack.Use();
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Drops a confusion trail at a random alive player. When a wall lies on the way within the
    /// trail's range, the target is pulled back to 5 units in front of the wall, on the boss's
    /// side.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickConfusionCloudAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillMindFlayerConfusionTrail trail;
        m_blackBoard.Read(EBlackboardVar.MIND_FLAYER_CONFUSION_TRAIL, out trail);
        if (!trail.CanUse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        List<CActor> aliveActors = new List<CActor>();
        foreach (Collider player in players)
        {
            CActor a = player.GetComponent<CActor>();
            if (a && !a.IsDead())
            {
                aliveActors.Add(a);
            }
        }

        if (aliveActors.Count == 0)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        Vector3 pos = aliveActors[Random.Range(0, aliveActors.Count)].transform.position;

        Vector3 to = pos - this.transform.position;

        RaycastHit hit;
        if (Physics.Raycast(this.transform.position, to.normalized, out hit, trail.m_range, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()))
        {
            // Example: a wall hit 12 units ahead moves the target to 7 units ahead along the same
            // line.
            pos = hit.point - to.normalized * 5f;
        }

        trail.SetTarget(pos);

        trail.Use();
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Turns the shield on whenever it is ready. The blackboard entry must be present.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTurnShieldOnAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillMindFlayerShield shield;
        m_blackBoard.Read<CSkillMindFlayerShield>(EBlackboardVar.MIND_FLAYER_SHIELD, out shield);
        if (!shield.CanUse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        shield.Use();
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Uses the vortex whenever it is ready. The blackboard entry must be present.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickUseVortexAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillMindFlayerVortex vortex;
        m_blackBoard.Read<CSkillMindFlayerVortex>(EBlackboardVar.MIND_FLAYER_VORTEX, out vortex);
        if (!vortex.CanUse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        vortex.Use();
        return Behave.Runtime.BehaveResult.Success;
    }

    #endregion

    #region Fat and fatter
    /// <summary>
    /// Succeeds while the best target is within PHOENIX_COMBAT_AREA. Otherwise it clears
    /// SHOULD_FLEE so TickFleeAction stops fleeing.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickPhoenixIsCloseEnoughAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        float combatArea;
        m_blackBoard.Read(EBlackboardVar.PHOENIX_COMBAT_AREA, out combatArea);
        Transform closestHero = GetBestTarget();
        if (closestHero != null && Vector3.Distance(this.transform.position, closestHero.position) <= combatArea)
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        m_blackBoard.Write(EBlackboardVar.SHOULD_FLEE, false);
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Teleports away once the best target is closer than BREEDER_FLEE_DISTANCE. It checks skill
    /// readiness, the cast rule and that the basic attack is not in course first. It fails when
    /// there are no players.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTeleportToFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillTeleport skill;
        m_blackBoard.Read(EBlackboardVar.SKILL_TELEPORT, out skill);
        if (!skill.CanUse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        CRangedAttack2 attack;
        m_blackBoard.Read<CRangedAttack2>(EBlackboardVar.BASIC_ATTACK, out attack);
        if (attack.IsOnCourse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        Transform closestHero = GetBestTarget();
        if (closestHero == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        float distanceToFlee;
        m_blackBoard.Read(EBlackboardVar.BREEDER_FLEE_DISTANCE, out distanceToFlee);
        float minDistanceToTeleport;
        m_blackBoard.Read(EBlackboardVar.BREEDER_MIN_DISTANCE, out minDistanceToTeleport);
        float maxDistanceToTeleport;
        m_blackBoard.Read(EBlackboardVar.BREEDER_MAX_DISTANCE, out maxDistanceToTeleport);

        if (Vector3.Distance(this.transform.position, closestHero.position) < distanceToFlee)
        {
            int target;
            bool lucky;
            // Compared with squared distances below, so the minimum clearance is sqrt(min * max).
            // Example: min 4 and max 9 give 36, which rejects spots within 6 units of any player.
            float breederArea = minDistanceToTeleport * maxDistanceToTeleport;

            Vector3 teleportTarget;

            float distanceBetween;
            float angle;

            Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            if (players.Length == 0)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }

            // Up to 10 attempts. Each one picks a random player, a distance between the min and
            // max, and an integer angle from 0 to 358, then projects the spot onto the floor.
            int j = 0;
            do
            {
                j++;
                // After 10 rejected attempts the target becomes the current position.
                if (j > 10)
                {
                    teleportTarget = this.transform.position;
                    break;
                }
                target = Random.Range(0, players.Length);

                distanceBetween = Random.Range(minDistanceToTeleport, maxDistanceToTeleport);

                angle = Random.Range(0, 359);

                teleportTarget = players[target].transform.position + (Quaternion.AngleAxis(angle, Vector3.up) * Vector3.forward) * distanceBetween;

                teleportTarget = CUnityUtils.ProjectOnFloor(teleportTarget);

                // A zero projection means no floor was found, so the attempt is retried.
                if (teleportTarget == Vector3.zero)
                {
                    continue;
                }
                if (CUnityUtils.WallsBetween(this.transform.position, teleportTarget))
                {
                    continue;
                }

                // This flag is set when the spot is too close to any player, and that attempt is
                // discarded.
                lucky = false;
                foreach (Collider p in players)
                {
                    distanceBetween = (p.transform.position - teleportTarget).sqrMagnitude;
                    if (distanceBetween < breederArea)
                    {
                        lucky = true;
                        break;
                    }
                }

                if (lucky)
                {
                    continue;
                }

                break;
            }
            while (true);
            // Readiness is checked again after the target is set, before Use.
            skill.SetTarget(teleportTarget);
            if (!skill.CanUse())
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
            skill.Use();

            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Teleports closer once the best target is farther than BREEDER_CHASE_DISTANCE. It skips the
    /// jump while casting is blocked or the basic attack is in course.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTeleportGetCloserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillTeleport skill;
        m_blackBoard.Read(EBlackboardVar.SKILL_TELEPORT, out skill);
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CRangedAttack2 attack;
        m_blackBoard.Read<CRangedAttack2>(EBlackboardVar.BASIC_ATTACK, out attack);
        if (attack.IsOnCourse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform closestHero = GetBestTarget();
        if (closestHero == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        float distanceToJump;
        m_blackBoard.Read(EBlackboardVar.BREEDER_CHASE_DISTANCE, out distanceToJump);
        float minDistanceToTeleport;
        m_blackBoard.Read(EBlackboardVar.BREEDER_MIN_DISTANCE, out minDistanceToTeleport);
        float maxDistanceToTeleport;
        m_blackBoard.Read(EBlackboardVar.BREEDER_MAX_DISTANCE, out maxDistanceToTeleport);

        if (Vector3.Distance(this.transform.position, closestHero.position) > distanceToJump)
        {
            // Short attempt to find a good jump position. If it fails, just jump to the closest player

            Vector3 teleportTarget = Vector3.zero;
            for (int i = 0; i < 10; ++i)
            {
                // The direction is random over the whole sphere, so it can have height before the
                // floor projection.
                Vector3 randomDirection = Random.onUnitSphere;

                Vector3 minTeleportVector = randomDirection * minDistanceToTeleport;
                Vector3 maxTeleportVector = randomDirection * maxDistanceToTeleport;

                float t = Random.value;
                t = Mathf.Min(t, 0.2f); // keeps teleports from landing too deep near the player.

                // The offset length is min*t + max*(1-t) with t in [0, 0.2]. Example: min 4 and
                // max 10 give 10 at t = 0 and 8.8 at t = 0.2.
                teleportTarget = closestHero.position + (minTeleportVector * t + maxTeleportVector * (1f - t));
                teleportTarget = CUnityUtils.ProjectOnFloor(teleportTarget);

                if (teleportTarget != Vector3.zero)
                { // found
                    // A wall between the hero and the spot moves the target to the wall hit point
                    // plus 5 units toward the hero. A zero hit point is read as no wall.
                    RaycastHit wall = CUnityUtils.WallsBetweenHit(closestHero.transform.position, teleportTarget);
                    if (wall.point != Vector3.zero)
                    {
                        teleportTarget = wall.point + (closestHero.position - teleportTarget).normalized * 5f;
                    }

                    break;
                }
            }

            // If all 10 projections failed, the teleport goes straight to the hero's position.
            if (teleportTarget == Vector3.zero)
            {
                teleportTarget = closestHero.position;
            }

            skill.SetTarget(teleportTarget);
            if (!skill.CanUse())
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
            skill.Use();

            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Uses the morph when it is stored, non-null and ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpawnEggAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillFatPhoenixMorph morph;
        if (m_blackBoard.Read(EBlackboardVar.FAT_PHOENIX_MORPH, out morph))
        {
            if (morph != null)
            {
                if (morph.CanUse())
                {
                    morph.Use();
                }
            }
        }

        // Failure is always returned, so the tree goes on after the morph attempt.
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Jumps toward the Transform found on the actor's blackboard under the CFindTargetFilter type,
    /// turning to face it first. It always returns Failure, so the tree continues after any jump.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickPhoenixJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillFatPhoenixJump jump;
        if (m_blackBoard.Read(EBlackboardVar.FAT_PHOENIX_JUMP, out jump))
        {
            if (jump != null)
            {
                if (jump.CanUse())
                {
                    Transform found = m_blackBoard.Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
                    if (found)
                    {
                        m_blackBoard.Actor.InstantTurnTo((found.position - this.transform.position).normalized);
                        jump.SetTarget(found.position);
                        jump.Use();
                    }
                }
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Uses the spawn skill when it is ready, casting is allowed and at least one player exists. A
    /// basic attack in course is interrupted first.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickUseSpawnSkillAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CBaseBrainTool skill;
        m_blackBoard.Read(EBlackboardVar.SKILL_SPAWN, out skill);
        if (!skill.CanUse() || CGameDirector.GetInstance().GetPartySystem().GetPlayers().Length == 0)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CRangedAttack2 attack;
        m_blackBoard.Read<CRangedAttack2>(EBlackboardVar.BASIC_ATTACK, out attack);
        if (attack.IsOnCourse())
        {
            attack.Interrupt();
        }

        // The cast rule is checked again after the interrupt, and the skill is used only if
        // casting is still allowed.
        if (m_blackBoard.Actor.CanAnd(ERules.CAST) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        skill.Use();
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Always succeeds. When moving, it stops both movement and turning.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickStopWalkingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (!this.m_motorEngine.IsMoving())
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        m_motorEngine.StopMoving();
        m_motorEngine.StopTurning();
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Succeeds only when aggression is enabled on the blackboard and IS_RESTING is true.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickIsRestingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        bool useAgression;
        bool isResting;

        if (m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression))
        {
            if (useAgression)
            {
                m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting);
                if (isResting)
                {
                    return Behave.Runtime.BehaveResult.Success;
                }
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Fires the laser at the nearest alive actor that the faction aids within the laser range. It
    /// stops moving, turns instantly to face that actor and clears SHOULD_FLEE before Use.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickUseLaserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillOwlLaser laser;
        if (m_blackBoard.Read(EBlackboardVar.PHOENIX_LASER, out laser) && laser != null)
        {

            if (laser.CanUse() && m_blackBoard.Actor.CanAnd(ERules.CAST))
            {
                IFaction faction;
                m_blackBoard.Read(EBlackboardVar.FACTION, out faction);
                IList<CActor> enemies = faction.GetAllIAidInRange(this.transform.position, laser.GetRange());

                Collider[] aliveEnemies = CGameplayUtilities.GetAliveActors<CActor>(enemies);

                if (aliveEnemies.Length <= 0)
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }

                if (this.m_motorEngine.IsMoving())
                {
                    this.m_motorEngine.StopMoving();
                }

                List<GameObject> gameObjects = new List<GameObject>();
                for (int i = 0; i < aliveEnemies.Length; ++i)
                {
                    gameObjects.Add(aliveEnemies[i].gameObject);
                }

                Vector3 pos = this.transform.position;
                // Sorts by distance from the position captured before sorting, so entry 0 is the
                // nearest.
                gameObjects.Sort(delegate (GameObject s1, GameObject s2)
                {
                    return Vector3.Distance(s1.transform.position, pos).CompareTo(Vector3.Distance(s2.transform.position, pos));
                });

                m_blackBoard.Actor.InstantTurnTo(gameObjects[0].transform.position - pos);
                m_blackBoard.Write(EBlackboardVar.SHOULD_FLEE, false);
                laser.Use();

                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    #endregion

    /// <summary>
    /// Revives the first dead party player, other than this actor, that is not already being raised
    /// and that this actor can interact with. Within 6 units it stops and interacts. Farther away
    /// it paths there itself through GoTo. Either way it returns Success.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickReviveAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Here we are searching for the best friend to me. Not enemies.
        Collider[] heroes = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        int size = heroes.Length;
        CHeroActor thisActor = (CHeroActor)m_blackBoard.Actor;
        if (thisActor.IsDead() || !thisActor.CanAnd(ERules.INTERACT))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // While the current raise target is still dead, the revive in progress continues with no
        // new search.
        if (thisActor.GetRaiseTarget() != null
         && thisActor.GetRaiseTarget().IsDead())
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        for (int i = 0; i < size; i++)
        {
            CHeroActor hero = heroes[i].GetComponent<CHeroActor>();
            if (hero == thisActor)
            {
                continue;
            }
            if (hero != null && hero.IsDead() && !hero.IsBeignRaised() && hero.STCanInteract(thisActor))
            {
                if (Vector3.Distance(hero.transform.position, this.transform.position) <= 6.0f)
                {
                    thisActor.StopMoving();
                    hero.ExternalExecute(new CInteractCmd(thisActor));
                }
                else
                {
                    this.GoTo(hero.transform.position, Vector3.zero, 0.0f);
                }
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    #region Basic attack from Aggression

    /// <summary>
    /// Succeeds when the best target is strictly within the basic attack's range. The attack tool
    /// is read as IRangedTool. A resting actor with aggression enabled fails first.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickInBasicAttackRangeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Si esta resting, no atacar
        bool useAgression;
        if ((m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression)) && (useAgression == true))
        {
            bool isResting;
            m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting);
            if (isResting == true)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        IRangedTool basicAttack;
        bool result = m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out basicAttack);
        if (result == true)
        {
            // get target, check range
            Transform target = GetBestTarget();
            if (target != null)
            {
                if (Vector3.Distance(target.position, this.transform.position) < basicAttack.GetRange())
                {
                    return Behave.Runtime.BehaveResult.Success;
                }
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Uses the mage's melee-ranged tool on the best target when the tool is ready, attacking is
    /// allowed, the aggression cost is paid when aggression is enabled, and the target is within
    /// the tool's m_range.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickMageMeleeRangedAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CRangedAttack2 mageMeleeRanged;
        int cost = 0;
        m_blackBoard.Read(EBlackboardVar.MAGE_MELEE_RANGED_TOOL, out mageMeleeRanged);
        m_blackBoard.Read(EBlackboardVar.MAGE_MELEE_RANGED_AGGRESSION_COST, out cost);
        if (!mageMeleeRanged.CanUse() || !m_blackBoard.Actor.CanAnd(ERules.ATTACK))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        bool useAgression;
        if ((m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression)) && (useAgression == true))
        {
            CBrawlerBrain brain;
            m_blackBoard.Read(EBlackboardVar.AGRESSION_BRAIN, out brain);
            bool spent = brain.SpendAggression(cost);
            if (!spent)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        Transform target = GetBestTarget();
        if (!target)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // The distance and facing are measured from the tool's own transform, not from the
        // actor's.
        if (Vector3.Distance(target.position, mageMeleeRanged.transform.position) > mageMeleeRanged.m_range)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        Vector3 dir = target.position - mageMeleeRanged.transform.position;
        dir.y = 0;
        this.m_motorEngine.InstantTurnTo(dir);
        mageMeleeRanged.Use();
        return Behave.Runtime.BehaveResult.Success;

    }

    /// <summary>
    /// Uses the basic attack tool when attacking is allowed and the tool is ready. With aggression
    /// enabled, a resting actor fails, and otherwise the attack cost must be spent first.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickUseBasicAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.ATTACK) == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        bool useAgression;
        if ((m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression)) && (useAgression == true))
        {
            bool isResting;
            m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting);

            CBrawlerBrain brain;
            m_blackBoard.Read(EBlackboardVar.AGRESSION_BRAIN, out brain);

            int attackCost;
            m_blackBoard.Read(EBlackboardVar.ATTACK_AGGRESSION_COST, out attackCost);

            if (isResting == true)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }

            bool spent = brain.SpendAggression(attackCost);
            if (!spent)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        CClockedBrainTool basicAttack;
        bool result = m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out basicAttack);
        if (result == true && basicAttack.CanUse())
        {
            basicAttack.Use();
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    #endregion

    #region Flee
    /// <summary>
    /// While SHOULD_FLEE is set, steers away from the best target and keeps moving. It fails when
    /// there is no target.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        bool shouldFlee;
        m_blackBoard.Read(EBlackboardVar.SHOULD_FLEE, out shouldFlee);
        if (shouldFlee)
        {
            LayerMask avoidLayers;
            Transform closestHero = GetBestTarget();
            if (closestHero == null)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
            m_blackBoard.Read(EBlackboardVar.FLEE_AVOID_LAYERS, out avoidLayers);
            Vector3 dir = this.transform.position - closestHero.position;
            dir.Normalize();
            dir.y = 0;
            // we would like to focus on the direction of the walls instead of direction of the hero when possible.
            RaycastHit hit;
            // A wall within 10 units ahead on the avoid layers bends the heading by its flat
            // normal. Example: fleeing toward +z with a wall normal of +x gives (1,0,1), a
            // 45-degree swerve.
            if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, 10f, avoidLayers.value))
            {
                Vector3 normal = hit.normal;
                normal.y = 0;
                dir += normal;
            }
            this.m_blackBoard.Actor.TurnTo(dir);
            if (!this.m_blackBoard.Actor.IsMoving())
            {
                this.m_blackBoard.Actor.StartMoving();
            }
            return Behave.Runtime.BehaveResult.Success;
        }
        // When not fleeing, an actor that may not walk but is still moving is stopped.
        if (!this.m_blackBoard.Actor.CanAnd(ERules.WALK) && this.m_blackBoard.Actor.IsMoving())
        {
            this.m_blackBoard.Actor.StopMoving();
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    #endregion
    #region Charge
    /// <summary>
    /// Charges the best target only when four conditions hold: the random roll passes, the target
    /// is farther than melee range but within charge range, no collider on the "Enemy" layer lies
    /// along the way, and the aggression cost is paid when aggression is enabled.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickUseChargeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CTankChargeTool chargeTool;
        m_blackBoard.Read(EBlackboardVar.CHARGE_TOOL, out chargeTool);
        if (!chargeTool || !chargeTool.CanUse())
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        Transform closestHero = GetBestTarget();

        if (closestHero)
        {
            // try selecting a random number
            Vector3 thisPos = this.transform.position;
            float probabilityToCharge = Random.value;
            float chargeMaxChance;
            int costToCharge;
            bool useAgression = false;
            CMeleeAttack meleeAttack;
            m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out meleeAttack);

            m_blackBoard.Read(EBlackboardVar.CHARGE_CHANCE, out chargeMaxChance);
            m_blackBoard.Read(EBlackboardVar.CHARGE_AGGRESSION_COST, out costToCharge);
            m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression);
            // a bad solution for a bad diseign
            CBrawlerBrain brain;
            m_blackBoard.Read(EBlackboardVar.AGRESSION_BRAIN, out brain);

            // Example: with CHARGE_CHANCE 0.3, a roll of 0.25 goes on to the range checks and 0.4
            // fails this tick.
            if (probabilityToCharge < chargeMaxChance)
            {
                float distance = Vector3.Distance(thisPos, closestHero.position);

                // check ranges
                if (distance < chargeTool.GetRange()
                    && distance > meleeAttack.GetRange()
                    && !Physics.Raycast(thisPos, closestHero.position - thisPos, chargeTool.GetRange(), 1 << LayerMask.NameToLayer("Enemy")))
                {
                    // Aggression is spent only after every range check has passed.
                    if (useAgression)
                    {
                        bool spent = brain.SpendAggression(costToCharge);
                        if (!spent)
                        {
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }

                    // finally use
                    m_blackBoard.Actor.InstantLookAt(closestHero.position);
                    m_blackBoard.Actor.Actor.StopMoving();
                    chargeTool.Use();
                    return Behave.Runtime.BehaveResult.Success;
                }
            }
        }
        // no charge because random do not allow or there is no hero, but tool can use
        return Behave.Runtime.BehaveResult.Failure;
    }

    #endregion
    #region GO_TO_TARGET

    /// <summary>
    /// Heads straight at the nearest best target that is not a CEnemyActor, without pathing, and
    /// keeps the actor moving.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickRideToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Transform closestHero = GetBestTarget(float.PositiveInfinity,
            delegate (CActor actor)
            {
                return !(actor is CEnemyActor);
            });

        // A target without a collider is treated as missing.
        if (closestHero != null && closestHero.collider != null)
        {
            CActor thisActor = m_blackBoard.Actor;
            Vector3 node = closestHero.position - thisActor.transform.position;
            node.y = 0;
            thisActor.TurnTo(node.normalized);
            thisActor.StartMoving();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;

    }

    /// <summary>
    /// Paths toward the best target through GoTo, adding the actor's separation vector. It stops
    /// the motor and fails when walking is blocked, when resting with aggression enabled, or when
    /// there is no target.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickGoToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_motorEngine == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (!m_blackBoard.Actor.CanAnd(ERules.WALK))
        {
            if (this.m_motorEngine.IsMoving())
            {
                m_motorEngine.StopMoving();
            }

            return Behave.Runtime.BehaveResult.Failure;
        }
        bool useAgression;
        if ((m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression)) && (useAgression == true))
        {
            bool isResting;
            m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting);
            if (isResting == true)
            {
                if (this.m_motorEngine.IsMoving())
                {
                    m_motorEngine.StopMoving();
                }

                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        // The separation vector comes from the actor's own blackboard under the CSeparationFilter
        // type.
        Vector3 separationVec = m_blackBoard.Actor.GetFromBlackboard<Vector3>(typeof(CSeparationFilter));
        Transform closestHero = GetBestTarget();

        if (closestHero != null)
        {
            Vector3 targetPos = closestHero.position;
            float separation = 0f;
            m_blackBoard.Read(EBlackboardVar.SCATTERED_DISTANCE, out separation);

            return GoTo(targetPos, separationVec, separation) ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
        }

        if (this.m_motorEngine.IsMoving())
        {
            m_motorEngine.StopMoving();
        }

        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Turns and walks along a path toward the target. It returns false, leaving the motor
    /// untouched, when walking or turning is blocked or the path gives no direction.
    /// </summary>
    public bool GoTo(Vector3 target, Vector3 separationVec, float scatteredDistance)
    {
        if (this.m_blackBoard.Actor.CanAnd(ERules.WALK) && this.m_blackBoard.Actor.CanAnd(ERules.TURN))
        {
            Vector3 actorPos = this.transform.position;

            // Separation is added only beyond scatteredDistance. Example: scattered 5, target 8
            // away, separation (0.1,0,0) gives a goal shifted 1.6 units on x. Passing infinity
            // never shifts it, and passing 0 always does.
            if (Vector3.Distance(actorPos, target) > scatteredDistance)
            {
                target += separationVec * 16f;
            }

            // The path is requested every call. ClearPath drops it when a node needs a fresh
            // route.
            CPath2 path = this.m_pathProvider.GetPath(this.transform.position, target);
            Vector3 dir = path.GetInPathDirection(actorPos);
            // A zero direction is the path provider's "no direction" result.
            if (dir == Vector3.zero)
            {
                return false;
            }
            this.m_motorEngine.TurnTo(dir);
            // Movement is started only when stopped, so repeated calls just update the heading.
            if (!this.m_motorEngine.IsMoving())
            {
                this.m_motorEngine.StartMoving();
            }
            return true;
        }
        return false;
    }

    public void ClearPath()
    {
        this.m_pathProvider.ClearPath();
    }
    #endregion

    #region Tauting
    /// <summary>
    /// Holds a taunt for about 1.5 seconds. It needs the IS_TAUTING entry on the blackboard, or it
    /// fails.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickTauntAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // make the bot be idle for some time, a failsafe so the AI does not attempt to rest too soon.
        bool isTauting;
        float currentTime = Time.time - m_lastRestAction;
        if (m_blackBoard.Read(EBlackboardVar.IS_TAUTING, out isTauting))
        {
            if (isTauting == false)
            {
                // floatParameter is the start chance for each tick, so 0.1 starts roughly one tick
                // in ten once the cooldown has passed since m_lastRestAction.
                if (UnityEngine.Random.value < floatParameter && currentTime > m_restActionCooldown)
                {
                    m_lastRestAction = Time.time;
                    m_blackBoard.Write(EBlackboardVar.IS_TAUTING, true);
                    if (this.m_motorEngine.IsMoving())
                    {
                        m_motorEngine.StopMoving();
                    }
                    // Running keeps the node running, so the tree holds the taunt without moving on
                    // to other branches.
                    return Behave.Runtime.BehaveResult.Running;
                }
            }
            else
            {
                // The taunt ends after more than 1.5 s. m_lastRestAction is stamped again, which
                // delays both the next taunt and the next wander pick.
                if (currentTime > 1.5f)
                {
                    m_blackBoard.Write(EBlackboardVar.IS_TAUTING, false);
                    m_lastRestAction = Time.time;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    #endregion

    #region Wander


    /// <summary>
    /// Walks to a wander point that is picked again each time the cooldown since m_lastRestAction
    /// passes. It returns Success while moving, and Failure when walking or turning is blocked or
    /// the move cannot start.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickWanderAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (!m_blackBoard.Actor.CanAnd(ERules.WALK) || !m_blackBoard.Actor.CanAnd(ERules.TURN))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        // gen at random walk duration, then walk distance fixed.
        float currentTime = Time.time - m_lastRestAction;

        if (currentTime > m_restActionCooldown)
        {
            float distance;
            m_blackBoard.Read(EBlackboardVar.WANDER_DISTANCE, out distance);

            Transform closestHero = GetBestTarget();
            if (closestHero != null)
            {
                // Not strictly forward, but rather at one side.
                float coin = Random.Range(0, 2) == 0 ? -1 : 1;
                // The integer Random.Range gives 20 to 84 degrees. Combined with the coin, the
                // wander point lies to one side of the line toward the target, WANDER_DISTANCE
                // units away.
                float angle = Random.Range(20, 85);
                Vector3 forward = Quaternion.Euler(0, -angle * coin, 0) * (closestHero.transform.position - this.transform.position);
                forward.y = 0;
                m_wanderTarget = this.transform.position + (forward.normalized * distance);
            }
            else
            { // old random wandering system
                for (int i = 0; i < 10; ++i)
                {
                    // try to find a random direction
                    float xa = (float)Random.Range(-15, 15) / 2f;
                    float xb = (float)Random.Range(-15, 15) / 2f;

                    Vector3 resultingDirection = Quaternion.Euler(0, xa - xb, 0) * this.transform.forward;

                    Vector3 newEndPos = this.transform.position + (resultingDirection * distance);
                    // A zero projection means no floor, so that try is discarded. After 10 failed
                    // tries the wander target stays zero and no walk is issued.
                    newEndPos = CUnityUtils.ProjectOnFloor(newEndPos);
                    if (newEndPos != Vector3.zero)
                    {
                        m_wanderTarget = newEndPos;
                        m_lastRestAction = Time.time;
                        break;
                    }
                    else
                    {
                        m_wanderTarget = Vector3.zero;
                    }

                }
            }

            // The pick time is stamped even when no point was found, so the next attempt waits a
            // full cooldown.
            m_lastRestAction = Time.time;
        }
        if (m_wanderTarget != Vector3.zero)
        {
            float separation = 0f;
            m_blackBoard.Read(EBlackboardVar.SCATTERED_DISTANCE, out separation);
            Vector3 separationVec = m_blackBoard.Actor.GetFromBlackboard<Vector3>(typeof(CSeparationFilter));

            // The 16 multiplier matches the separation weight GoTo applies.
            Vector3 proyPos = m_wanderTarget + separationVec * 16f;// used separation importance

            Vector3 desiredDir = proyPos - this.transform.position;
            Vector3 realDir = m_wanderTarget - this.transform.position;

            // When separation pushes the heading 20 degrees or more off the real direction, the
            // walk is dropped. Resetting the stamp to 0 forces a new pick on the next tick.
            if (Vector3.Angle(desiredDir, realDir) >= 20f)
            {
                m_lastRestAction = 0.0f;
                return Behave.Runtime.BehaveResult.Failure;
            }

            if (!GoTo(m_wanderTarget, separationVec, separation))
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        if (m_blackBoard.Actor.IsMoving())
        {
            // still on wander process
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    #endregion

    //--------------------------------------           facing best      -----------
    public override Behave.Runtime.BehaveResult TickFaceTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Turns smoothly toward the best target on the ground plane when turning is allowed, and
        // always succeeds.
        if (m_blackBoard.Actor.CanAnd(ERules.TURN))
        {
            // here turn towards the target
            Transform closestHero = GetBestTarget();
            if (closestHero != null)
            {
                Vector3 dir = closestHero.position - this.transform.position;
                dir.y = 0;
                m_blackBoard.Actor.TurnTo(dir.normalized);
            }
        }
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Snaps instantly to face the best target on the ground plane when turning is allowed, and
    /// always succeeds.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickInstantFaceTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // here turn towards the target
        if (m_blackBoard.Actor.CanAnd(ERules.TURN))
        {
            Transform closestHero = GetBestTarget();
            if (closestHero != null)
            {
                Vector3 dir = closestHero.position - this.transform.position;
                dir.y = 0;
                m_blackBoard.Actor.InstantTurnTo(dir.normalized);
            }
        }
        return Behave.Runtime.BehaveResult.Success;
    }

    //--------------------------------------           facing best hero     -----------
    public Transform GetFacingBestTarget()
    {
        // Searches at any distance.
        return GetFacingBestTarget(float.PositiveInfinity);
    }
    public Transform GetFacingBestTarget(float range)
    {
        // Uses the actor's current facing with a 360-degree limit, so no angle restriction
        // applies, and no filter.
        return GetFacingBestTarget(range, this.m_blackBoard.Actor.transform.forward, 360, null);
    }

    /// <summary>
    /// Unlike GetBestTarget, this overload ignores m_forced. It returns null when the blackboard
    /// has no FACTION.
    /// </summary>
    public Transform GetFacingBestTarget(float range, Vector3 direction, float maxAngle, Func<CActor, bool> filterDelegate)
    {
        IFaction faction;

        if (!m_blackBoard.Read(EBlackboardVar.FACTION, out faction))
        {
            return null;
        }
        IList<CActor> allIHitInRange = faction.GetAllIHitInRange(this.transform.position, range);

        List<Component> enemies = new List<Component>();
        for (int i = 0; i < allIHitInRange.Count; ++i)
        {
            // Copied into a Component list because FindFacingBestTarget takes Components.
            enemies.Add(allIHitInRange[i]);
        }
        Transform enemy = CGameplayUtilities.FindFacingBestTarget(enemies, 201.0f, m_blackBoard.Actor, direction, maxAngle, filterDelegate);
        return enemy;
    }
    public Transform GetBestTarget()
    {
        // Searches at any distance with no filter, after the m_forced check.
        return GetBestTarget(float.PositiveInfinity, null);
    }
    public Transform GetBestTarget(float range, Func<CActor, bool> filterDelegate)
    {
        // A living forced target wins outright. Range, faction and the filter are not applied to
        // it.
        if (m_forced != null && !m_forced.IsDead())
        {
            return m_forced.transform;
        }
        IFaction faction;
        if (m_blackBoard.Read(EBlackboardVar.FACTION, out faction))
        {
            IList<CActor> allIHitInRange = faction.GetAllIHitInRange(this.transform.position, range);

            List<CActor> enemies = new List<CActor>();
            for (int i = 0; i < allIHitInRange.Count; ++i)
            {
                enemies.Add(allIHitInRange[i]);
            }
            // The faction's hittable actors within range are handed to FindBestTarget together
            // with the filter.
            Transform enemy = CGameplayUtilities.FindBestTarget(enemies, 300.0f, m_blackBoard.Actor, filterDelegate);
            return enemy;
        }
        return null;
    }

    //----------------------------------------< TROLL SKILLS >---|
    public override Behave.Runtime.BehaveResult TickTrollSkillDelayAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Passes once the troll skill cooldown has elapsed since TROLL_LAST_SKILL_TIME. Example:
        // last at 4 s with a 5 s cooldown passes after 9 s.
        float last;
        m_blackBoard.Read(EBlackboardVar.TROLL_LAST_SKILL_TIME, out last);

        float cooldown;
        m_blackBoard.Read(EBlackboardVar.TROLL_SKILL_COOLDOWN, out cooldown);

        if (Time.time - last > cooldown)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    public override Behave.Runtime.BehaveResult TickTrollSkillAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CAreaStunTool stun;
        m_blackBoard.Read(EBlackboardVar.TROLL_AREA_STUN, out stun);

        // The stun is used only when the tool reports an enemy inside its hit area.
        if (stun != null && stun.CanUse() && stun.EnemyOnHitArea())
        {
            stun.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }
    //--------------------------------------           ff     -----------

    public override Behave.Runtime.BehaveResult TickGoToPartnerAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Keeps actors of the same type grouped. A remembered friend in BEST_FRIEND is reused
        // across ticks. Otherwise one is chosen from a scan. The node fails while heading to a
        // friend and succeeds when already grouped.
        if (m_motorEngine == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Vector3 separationVec = m_blackBoard.Actor.GetFromBlackboard<Vector3>(typeof(CSeparationFilter));

        Vector3 actorPos = m_blackBoard.Actor.transform.position;

        float friendDetectionRange = 1;
        float friendSeparationRange = 0;
        float friendCloserRange = 0;

        m_blackBoard.Read(EBlackboardVar.FRIEND_DETECTION_RANGE, out friendDetectionRange);
        m_blackBoard.Read(EBlackboardVar.FRIEND_SEPARATION_RANGE, out friendSeparationRange);
        m_blackBoard.Read(EBlackboardVar.FRIEND_CLOSER_RANGE, out friendCloserRange);

        Transform bestFriend = null;
        // A friend from an earlier tick skips the scan, and walking continues toward it.
        m_blackBoard.Read(EBlackboardVar.BEST_FRIEND, out bestFriend);

        Transform bestNotSoCloseFriend = null;

        int closerFriends = 0;
        int friendsInsideDetectRange = 0;

        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;

        // Several colliders can belong to one actor. This list makes each friend count once.
        List<Component> evaluatedPlayers = new List<Component>();

        if (bestFriend == null)
        {
            float bestFriendDistanceFound = float.PositiveInfinity;
            float bestNotSoCloseFriendDistanceFound = float.PositiveInfinity;
            Collider[] playersRealCloseCandidate = Physics.OverlapSphere(actorPos, friendDetectionRange, CGameDirector.GetInstance().GetLayerRepository().GetInteractableLayersValue());

            int realCount = playersRealCloseCandidate.Length;

            // checking candidates
            for (int i = 0; i < realCount; ++i)
            {
                // A friend is any collider whose object has a component of exactly this actor's
                // type name.
                Component comp = playersRealCloseCandidate[i].GetComponent(this.m_blackBoard.Actor.GetType().ToString());

                if (comp != null && comp != this.m_blackBoard.Actor && !((CActor)comp).IsDead() && !evaluatedPlayers.Contains(comp))
                {
                    evaluatedPlayers.Add(comp);
                    friendsInsideDetectRange++;

                    float distance = Vector3.Distance(playersRealCloseCandidate[i].transform.position, actorPos);
                    if (distance <= friendCloserRange)
                    {
                        closerFriends++;
                    }

                    // Tracks the nearest and second-nearest friends. A new nearest moves the old
                    // one down to second place.
                    if (distance < bestFriendDistanceFound)
                    {
                        bestNotSoCloseFriendDistanceFound = bestFriendDistanceFound;
                        bestNotSoCloseFriend = bestFriend;
                        bestFriendDistanceFound = distance;
                        bestFriend = playersRealCloseCandidate[i].transform;
                    }
                    else if (distance < bestNotSoCloseFriendDistanceFound)
                    {
                        bestNotSoCloseFriendDistanceFound = distance;
                        bestNotSoCloseFriend = playersRealCloseCandidate[i].transform;
                    }
                }
            }

            // The bot heads toward a friend only when fewer than 2 friends are already close and
            // at least one detected friend is farther than the closer range. Otherwise it is
            // grouped well enough and reports Success with no friend.
            if (closerFriends < 2 && friendsInsideDetectRange != closerFriends)
            {
                // Example with closer range 5 and separation range 3: friends at 2 and 12 give one
                // close friend out of two detected. The nearest is already within 3, so the bot
                // heads to the one at 12.
                if (bestNotSoCloseFriend != null && Vector3.Distance(bestFriend.position, actorPos) <= friendSeparationRange)
                {
                    bestFriend = bestNotSoCloseFriend;
                }
            }
            else
            {
                bestFriend = null;
                result = Behave.Runtime.BehaveResult.Success;
            }
        }

        if (bestFriend != null)
        {
            Vector3 basePoint = bestFriend.position;

            // Passing infinity means GoTo never adds the separation offset.
            GoTo(basePoint, separationVec, float.PositiveInfinity);

            // Arriving within the separation range stops the motor and forgets the friend, so the
            // next tick scans again.
            if (Vector3.Distance(basePoint, actorPos) <= friendSeparationRange) // or stopRange
            {
                bestFriend = null;
                m_motorEngine.StopMoving();
            }
        }

        m_blackBoard.Write(EBlackboardVar.BEST_FRIEND, bestFriend);
        return result;
    }

    /// <summary>
    /// Turns toward the best target with its aim shifted by how far this actor stands from the
    /// average position of same-type actors within FRIEND_CLOSER_RANGE.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickFaceTargetConsideringFriendsAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_blackBoard.Actor.CanAnd(ERules.TURN))
        {
            // here turn towards the target
            Transform target = GetBestTarget();

            if (target != null)
            {
                // how the bot should refine from turning?
                Vector3 actorPos = this.transform.position;

                float friendCloserRange = 0;
                m_blackBoard.Read(EBlackboardVar.FRIEND_CLOSER_RANGE, out friendCloserRange);

                Vector3 averageFriendPosition = Vector3.zero;
                int friendShoutCount = 0;
                Collider[] players = Physics.OverlapSphere(actorPos, friendCloserRange, CGameDirector.GetInstance().GetLayerRepository().GetInteractableLayersValue());
                for (int i = 0; i < players.Length; ++i)
                {
                    Component comp = players[i].GetComponent(this.m_blackBoard.Actor.GetType().ToString());
                    if (comp != null)
                    {
                        friendShoutCount++;
                        averageFriendPosition += comp.transform.position;
                    }
                }

                averageFriendPosition /= (float)friendShoutCount;
                // Stamps the ranged conditional attack's last aim time on every turn.
                CRangedConditionalAttack ranged = this.GetComponent<CRangedConditionalAttack>();
                if (ranged != null)
                {
                    ranged.m_lastAimTime = Time.time;
                }

                // Example: target at (10,0,0), this actor at (0,0,2), group average at (0,0,0)
                // gives an aim point at (10,0,2).
                Vector3 aimPos = target.position + (actorPos - averageFriendPosition);

                Vector3 dir = aimPos - this.transform.position;
                dir.y = 0;

                m_blackBoard.Actor.TurnTo(dir.normalized);
            }
        }
        return Behave.Runtime.BehaveResult.Success;
    }

    //--------------------------------------           my target     -----------

    public override Behave.Runtime.BehaveResult TickInBasicAttackRangeMyTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Si esta resting, no atacar
        bool useAgression;
        // Checks MY_TARGET instead of the best target, with the same resting gate and strict range
        // test as TickInBasicAttackRangeAction.
        if ((m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression)) && (useAgression == true))
        {
            bool isResting;
            m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting);
            if (isResting == true)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        IRangedTool basicAttack;
        CHeroActor target;

        m_blackBoard.Read(EBlackboardVar.MY_TARGET, out target);

        bool result = m_blackBoard.Read(EBlackboardVar.BASIC_ATTACK, out basicAttack);
        if (result == true && target != null)
        {
            // get target, check range
            if (target != null)
            {
                Transform targetTransform = target.transform;

                if (targetTransform != null)
                {
                    if (Vector3.Distance(targetTransform.position, this.transform.position) < basicAttack.GetRange())
                    {
                        return Behave.Runtime.BehaveResult.Success;
                    }
                }
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Paths toward MY_TARGET with separation. It fails when walking is blocked, when resting with
    /// aggression enabled, or when there is no target.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickGoToMyTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (m_motorEngine == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (!m_blackBoard.Actor.CanAnd(ERules.WALK) || !m_blackBoard.Actor.CanAnd(ERules.WALK))
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        bool useAgression;
        if ((m_blackBoard.Read(EBlackboardVar.USE_AGRESSION, out useAgression)) && (useAgression == true))
        {
            bool isResting;
            m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting);
            if (isResting == true)
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }

        CHeroActor target;

        m_blackBoard.Read(EBlackboardVar.MY_TARGET, out target);

        Vector3 separationVec = m_blackBoard.Actor.GetFromBlackboard<Vector3>(typeof(CSeparationFilter));

        if (target != null)
        {
            Transform targetTransform = target.transform;
            if (targetTransform != null)
            {
                Vector3 targetPos = targetTransform.position;
                float separation = 0f;
                m_blackBoard.Read(EBlackboardVar.SCATTERED_DISTANCE, out separation);

                return GoTo(targetPos, separationVec, separation) ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Succeeds whenever MY_TARGET holds a non-null reference.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickIsTargetLiveAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CHeroActor target;
        m_blackBoard.Read(EBlackboardVar.MY_TARGET, out target);

        if (target != null)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Turns toward MY_TARGET on the ground plane when turning is allowed, and always succeeds.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickFaceMyTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CHeroActor target;
        m_blackBoard.Read(EBlackboardVar.MY_TARGET, out target);

        if (target != null)
        {
            if (m_blackBoard.Actor.CanAnd(ERules.TURN))
            {
                Transform targetTransform = target.transform;
                if (targetTransform != null)
                {
                    Vector3 dir = targetTransform.position - this.transform.position;
                    dir.y = 0;
                    m_blackBoard.Actor.TurnTo(dir.normalized);

                }
            }
        }
        return Behave.Runtime.BehaveResult.Success;
    }

    //------------    WEB
    public override Behave.Runtime.BehaveResult TickHasPlayerWebbedAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Succeeds whenever FOCUS_TARGET is set.
        Transform focus = null;
        m_blackBoard.Read(EBlackboardVar.FOCUS_TARGET, out focus);
        return (focus != null) ? Behave.Runtime.BehaveResult.Success : Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Melee against FOCUS_TARGET. Out of range it walks there and succeeds. In range it stops,
    /// snaps to face the target and attacks when ready, and it succeeds even if the attack is not
    /// ready.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpiderFocusedMeleeAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Transform focus = null;
        m_blackBoard.Read(EBlackboardVar.FOCUS_TARGET, out focus);

        CMeleeAttack basicAttack;
        m_blackBoard.Read(EBlackboardVar.NORMAL_ATTACK, out basicAttack);
        if (focus != null && basicAttack != null)
        {
            Vector3 pos = this.transform.position;
            if (Vector3.Distance(pos, focus.position) > basicAttack.GetRange())
            {
                GoTo(focus.position, Vector3.zero, 0);
                return Behave.Runtime.BehaveResult.Success;
            }
            else
            {
                if (m_motorEngine.IsMoving())
                {
                    m_motorEngine.StopMoving();
                    m_motorEngine.StopTurning();
                }
                Vector3 dir = focus.position - this.transform.position;
                dir.y = 0;
                m_blackBoard.Actor.InstantTurnTo(dir.normalized);

                if (basicAttack.CanUse())
                {
                    basicAttack.Use();
                }

                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }


    /// <summary>
    /// Melee against the best target. Out of range it walks and succeeds. In range it stops and
    /// faces the target, and it succeeds only when the attack was used.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpiderMeleeAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Transform target = GetBestTarget();
        CMeleeAttack basicAttack;
        m_blackBoard.Read(EBlackboardVar.NORMAL_ATTACK, out basicAttack);
        if (target != null && basicAttack != null)
        {
            Vector3 pos = this.transform.position;
            if (Vector3.Distance(pos, target.position) > basicAttack.GetRange())
            {
                GoTo(target.position, Vector3.zero, 0);
                return Behave.Runtime.BehaveResult.Success;
            }
            else
            {
                if (m_motorEngine.IsMoving())
                {
                    m_motorEngine.StopMoving();
                    m_motorEngine.StopTurning();
                }
                Vector3 dir = target.position - this.transform.position;
                dir.y = 0;
                m_blackBoard.Actor.InstantTurnTo(dir.normalized);
                if (basicAttack.CanUse())
                {
                    basicAttack.Use();
                    return Behave.Runtime.BehaveResult.Success;
                }
            }

        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Keeps the spider within a distance band around its best target, using the
    /// SPIDER_TRY_TO_APROACH and SPIDER_TRY_TO_ESCAPE flags. Between them it patrols to random side
    /// points. It returns Success while moving.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpiderThreatAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Transform target = GetBestTarget();

        float maxPatrolDist;
        m_blackBoard.Read(EBlackboardVar.SPIDER_MAX_PATROL_DISTANCE, out maxPatrolDist);
        float minPatrolDist;
        m_blackBoard.Read(EBlackboardVar.SPIDER_MIN_PATROL_DISTANCE, out minPatrolDist);

        if (target != null)
        {
            if (!m_blackBoard.Actor.CanAnd(ERules.WALK) || !m_blackBoard.Actor.CanAnd(ERules.TURN))
            {
                return Behave.Runtime.BehaveResult.Failure;
            }

            float currentTime = Time.time - m_lastRestAction;
            float patrolWalkCooldown;
            m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_COOLDOWN, out patrolWalkCooldown);

            float distToTarget = Vector3.Distance(this.transform.position, target.position);
            // Flags are set when the band is crossed and cleared at the midpoint. Example: min 6
            // and max 14 give a midpoint of 10. At 16 units it approaches until 10 or closer. At 4
            // units it escapes until 10 or farther.
            if (distToTarget > maxPatrolDist)
            {
                m_blackBoard.Write(EBlackboardVar.SPIDER_TRY_TO_APROACH, true);
            }
            else if (distToTarget < minPatrolDist)
            {
                m_blackBoard.Write(EBlackboardVar.SPIDER_TRY_TO_ESCAPE, true);
            }

            bool shouldIApproach;
            m_blackBoard.Read(EBlackboardVar.SPIDER_TRY_TO_APROACH, out shouldIApproach);
            bool shouldIEscape;
            m_blackBoard.Read(EBlackboardVar.SPIDER_TRY_TO_ESCAPE, out shouldIEscape);

            if (shouldIEscape)
            {
                Vector3 diff = this.transform.position - target.position;
                diff.y = 0;
                // The escape goal is maxPatrolDist away from the target on the spider's side.
                if (!GoTo(target.position + diff.normalized * maxPatrolDist, Vector3.zero, 0))
                {
                    if (m_motorEngine.IsMoving())
                    {
                        m_motorEngine.StopMoving();
                        m_motorEngine.StopTurning();
                    }
                }
                else
                {
                    m_lastRestAction = Time.time;
                }

                // Reaching the midpoint clears the path, the flag and the wander point, and stamps
                // the rest time so the patrol waits a full cooldown.
                if (Vector3.Distance(target.position, this.transform.position) >= (maxPatrolDist + minPatrolDist) / 2f)
                {
                    ClearPath();
                    m_blackBoard.Write(EBlackboardVar.SPIDER_TRY_TO_ESCAPE, false);
                    m_wanderTarget = Vector3.zero;
                    this.m_lastRestAction = Time.time;
                    if (m_motorEngine.IsMoving())
                    {
                        m_motorEngine.StopMoving();
                        m_motorEngine.StopTurning();
                    }
                }
            }
            else if (shouldIApproach)
            {
                if (!GoTo(target.position, Vector3.zero, 0))
                {
                    if (m_motorEngine.IsMoving())
                    {
                        m_motorEngine.StopMoving();
                        m_motorEngine.StopTurning();
                    }
                }
                else
                {
                    m_lastRestAction = Time.time;
                }

                if (Vector3.Distance(target.position, this.transform.position) <= (maxPatrolDist + minPatrolDist) / 2f)
                {
                    ClearPath();
                    m_blackBoard.Write(EBlackboardVar.SPIDER_TRY_TO_APROACH, false);
                    m_wanderTarget = Vector3.zero;
                    this.m_lastRestAction = Time.time;
                    if (m_motorEngine.IsMoving())
                    {
                        m_motorEngine.StopMoving();
                        m_motorEngine.StopTurning();
                    }
                }
            }
            else
            {
                // Patrol picks a new side point every SPIDER_PATROL_WALK_COOLDOWN seconds.
                if (currentTime > patrolWalkCooldown)
                {
                    AstarPath pathFinder = AstarPath.active;
                    // Finds the nearest graph node to the spider so reachability can be tested.
                    Pathfinding.Node node = (Pathfinding.Node)pathFinder.GetNearest(this.transform.position);

                    float minWalkDistance;
                    m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MIN_DISTANCE, out minWalkDistance);
                    float maxWalkDistance;
                    m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MAX_DISTANCE, out maxWalkDistance);

                    float maxAngle;
                    m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MAX_ANGLE, out maxAngle);
                    float minAngle;
                    m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MIN_ANGLE, out minAngle);

                    // Not strictly forward, but rather at one side.
                    float coin = UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1;
                    // Random side angle and walk distance are drawn from the blackboard ranges.
                    // The coin picks left or right of the line toward the target.
                    float randomAngle = UnityEngine.Random.Range(minAngle, maxAngle);
                    float walkDistance = UnityEngine.Random.Range(minWalkDistance, maxWalkDistance);
                    Vector3 forward = Quaternion.Euler(0, -randomAngle * coin, 0) * (target.transform.position - this.transform.position);
                    forward.y = 0;
                    m_wanderTarget = this.transform.position + (forward.normalized * walkDistance);

                    Pathfinding.Node targetConverted = (Pathfinding.Node)pathFinder.GetNearest(m_wanderTarget);

                    Vector3 nodePos = (Vector3)targetConverted.position;
                    float radius = 10f;
                    float tempDeg = 1f;
                    float deg = 0;
                    // Debug drawing only: a 1-unit circle drawn in 10-degree steps around the
                    // chosen node.
                    while (deg < 360f)
                    {
                        Debug.DrawLine(nodePos + new Vector3(tempDeg * Mathf.Sin(deg * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(deg * Mathf.PI / 180f)), nodePos + new Vector3(tempDeg * Mathf.Sin(Mathf.Min(deg + radius, 360f) * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(Mathf.Min(deg + radius, 360f) * Mathf.PI / 180f)), Color.red, 1f);
                        deg += radius;
                    }

                    Debug.DrawLine(m_wanderTarget, nodePos + Vector3.up * 10f, Color.yellow, 1f);

                    // An unreachable point is dropped and PATH_FALIURES goes up by one. A
                    // reachable one resets the count to 0.
                    if (AstarPath.IsPathPossible(node, targetConverted))
                    {
                        this.m_lastRestAction = Time.time;
                        m_blackBoard.Write(EBlackboardVar.PATH_FALIURES, 0);
                    }
                    else
                    {
                        int fails = 0;
                        m_blackBoard.Read(EBlackboardVar.PATH_FALIURES, out fails);
                        fails++;
                        m_blackBoard.Write(EBlackboardVar.PATH_FALIURES, fails);
                        m_wanderTarget = Vector3.zero;
                    }
                }

                if (m_wanderTarget != Vector3.zero)
                {
                    // Arrival is judged on the ground plane within 4 units. Arriving clears the
                    // path and the point and stops the motor.
                    if (Vector2.Distance(new Vector2(m_wanderTarget.x, m_wanderTarget.z), new Vector2(this.transform.position.x, this.transform.position.z)) > 4f)
                    {
                        if (!GoTo(m_wanderTarget, Vector3.zero, 0))
                        {
                            if (m_motorEngine.IsMoving())
                            {
                                m_motorEngine.StopMoving();
                                m_motorEngine.StopTurning();
                            }

                            return Behave.Runtime.BehaveResult.Failure;
                        }

                        this.m_lastRestAction = Time.time;
                    }
                    else
                    {
                        ClearPath();
                        m_wanderTarget = Vector3.zero;
                        this.m_lastRestAction = Time.time;
                        if (m_motorEngine.IsMoving())
                        {
                            m_motorEngine.StopMoving();
                            m_motorEngine.StopTurning();
                        }
                    }
                }
            }

            if (m_blackBoard.Actor.IsMoving())
            {
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Uses the special ranged attack on the best target only when it is ready. Out of range it
    /// walks closer and succeeds. In range it stops, snaps to face the target, fires and succeeds.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpiderWebAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Transform target = GetBestTarget();
        CPreciseRangedAttack specialAttack;
        m_blackBoard.Read(EBlackboardVar.SPECIAL_ATTACK, out specialAttack);
        if (target != null && specialAttack != null)
        {
            Vector3 pos = this.transform.position;
            if (specialAttack.CanUse())
            {
                if (Vector3.Distance(pos, target.position) > specialAttack.GetRange())
                {
                    GoTo(target.position, Vector3.zero, 0);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    if (m_motorEngine.IsMoving())
                    {
                        m_motorEngine.StopMoving();
                        m_motorEngine.StopTurning();
                    }
                    Vector3 dir = target.position - this.transform.position;
                    dir.y = 0;
                    m_blackBoard.Actor.InstantTurnTo(dir.normalized);
                    specialAttack.Use();

                    return Behave.Runtime.BehaveResult.Success;
                }
            }

        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Succeeds when SHOULD_FLEE is set, or when a living actor this faction can hit is within
    /// CLOSER_RANGE, outside the player-targets, barrels and "Frog" factions.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpiderInDangerAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        bool willingToRun;
        m_blackBoard.Read(EBlackboardVar.SHOULD_FLEE, out willingToRun);
        if (!willingToRun)
        {
            IFaction faction;
            float closerRnage;

            m_blackBoard.Read(EBlackboardVar.CLOSER_RANGE, out closerRnage);

            if (m_blackBoard.Read(EBlackboardVar.FACTION, out faction))
            {
                IList<CActor> allIHitInRange = faction.GetAllIHitInRange(this.transform.position, closerRnage);
                IFaction playerTargets;
                CFactions.GetInstance().GetFaction(EFactions.PLAYER_TARGETS.ToString(), out playerTargets);
                IFaction barrels;
                CFactions.GetInstance().GetFaction(EFactions.BARRELS.ToString(), out barrels);
                IFaction frog;
                CFactions.GetInstance().GetFaction("Frog", out frog);
                foreach (CActor potentialEnemy in allIHitInRange)
                {
                    if (!potentialEnemy.IsDead() && potentialEnemy.GetFaction() != playerTargets && potentialEnemy.GetFaction() != barrels && potentialEnemy.GetFaction() != frog)
                    {
                        return Behave.Runtime.BehaveResult.Success;
                    }
                }
            }
        }
        if (willingToRun)
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Picks the safest reachable landing direction and jumps there. It returns Success whenever a
    /// CSpiderJump is ready, and it flips SPIDER_SIDE on each such tick.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpiderJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CClockedBrainTool special;
        // The jump is read from the DRAGON_BOSS_JUMP key and must be a CSpiderJump to be used.
        m_blackBoard.Read(EBlackboardVar.DRAGON_BOSS_JUMP, out special);

        CSpiderJump jump = null;
        if (special is CSpiderJump)
        {
            jump = (CSpiderJump)special;
        }

        if (jump != null && jump.CanUse())
        {
            float jumpRangeIfWayFree = jump.m_maxRange;
            float enemyDistanceThreshold;
            m_blackBoard.Read(EBlackboardVar.CLOSER_RANGE, out enemyDistanceThreshold);

            IFaction faction;
            IList<Component> enemies = new List<Component>();
            if (m_blackBoard.Read(EBlackboardVar.FACTION, out faction))
            {
                // Enemies are gathered out to the jump's maximum range plus CLOSER_RANGE, leaving
                // out the same three factions as MyEnemies.
                IList<CActor> allIHitInRange = faction.GetAllIHitInRange(this.transform.position, jumpRangeIfWayFree + enemyDistanceThreshold);
                IFaction playerTargets;
                CFactions.GetInstance().GetFaction(EFactions.PLAYER_TARGETS.ToString(), out playerTargets);
                IFaction barrels;
                CFactions.GetInstance().GetFaction(EFactions.BARRELS.ToString(), out barrels);
                IFaction frog;
                CFactions.GetInstance().GetFaction("Frog", out frog);
                foreach (CActor potentialEnemy in allIHitInRange)
                {
                    if (potentialEnemy.GetFaction() != playerTargets && potentialEnemy.GetFaction() != barrels && potentialEnemy.GetFaction() != frog)
                    {
                        enemies.Add(potentialEnemy);
                    }
                }
            }

            //----------------------------------

            AstarPath pathFinder = AstarPath.active;
            Pathfinding.Node node = (Pathfinding.Node)pathFinder.GetNearest(this.transform.position, Pathfinding.NNConstraint.Default, null);
            Pathfinding.Node targetConverted = (Pathfinding.Node)pathFinder.GetNearest(m_wanderTarget);

            // BEST JUMP APPROACH TEST
            int parts = 18;  // 18 divisions of 20 degrees each
            // For each direction, distanceFound holds the farthest reachable distance, where
            // infinity means never blocked, and scores holds the nearest-enemy distance.
            float[] distanceFound = new float[parts];
            float[] scores = new float[parts];
            for (int i = 0; i < parts; ++i)
            {
                scores[i] = 0f;
                distanceFound[i] = float.PositiveInfinity;
            }

            //----------------------------------

            float stepsInDist = Mathf.Max(pathFinder.astarData.gridGraph.nodeSize, 1f);

            // Directions are 20 degrees apart, starting at +z and turning toward +x.
            for (int i = 0; i < parts; ++i)
            {
                float myAngle = ((float)i) * 360f / (float)parts;
                // Samples start at 4 units and step by the grid node size, never less than 1, up
                // to the maximum range.
                for (float currentDist = 4f; currentDist <= jump.m_maxRange; currentDist += stepsInDist) // A and B cant be too close
                {
                    // Once a direction is blocked, samples beyond its limit are skipped.
                    if (distanceFound[i] < currentDist)
                    {
                        continue;
                    }
                    Vector3 candidatePlace = this.transform.position + new Vector3(Mathf.Sin(myAngle * Mathf.PI / 180f), 0f, Mathf.Cos(myAngle * Mathf.PI / 180f)) * (currentDist);
                    targetConverted = (Pathfinding.Node)pathFinder.GetNearest(candidatePlace);
                    Vector3 nodePos2 = (Vector3)targetConverted.position;

                    float shortestDist = float.PositiveInfinity;
                    for (int k = 0; k < enemies.Count; ++k)
                    {
                        shortestDist = Mathf.Min(Vector3.Distance(candidatePlace, enemies[k].transform.position), shortestDist);
                    }

                    // Each sample overwrites the score, so the final score comes from the farthest
                    // sample processed, which is the first blocked one or the last in range.
                    scores[i] = shortestDist;

                    float tempDeg = 1f;
                    float radius = 10f;

                    if (AstarPath.IsPathPossible(node, targetConverted))
                    {
                        float deg = 0;
                        while (deg < 360f)
                        {
                            Debug.DrawLine(nodePos2 + new Vector3(tempDeg * Mathf.Sin(deg * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(deg * Mathf.PI / 180f)), nodePos2 + new Vector3(tempDeg * Mathf.Sin(Mathf.Min(deg + radius, 360f) * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(Mathf.Min(deg + radius, 360f) * Mathf.PI / 180f)), Color.blue, 1f);
                            deg += radius;
                        }

                        Debug.DrawLine(candidatePlace, candidatePlace + Vector3.up * 10f, Color.yellow, 1f);
                    }
                    else
                    {
                        // this place does not work, it cant be farther then that for this direction
                        distanceFound[i] = currentDist - stepsInDist; // mark it as the last distance topped

                        // Example: with a step of 2, the first blocked sample at 10 sets the limit
                        // to 8, and the jump in that direction is 8 units long.
                        float piControl = 0.5f * Mathf.PI;

                        Debug.DrawLine(nodePos2 + new Vector3(tempDeg * Mathf.Sin(0f), 0f, tempDeg * Mathf.Cos(0f)), nodePos2 + new Vector3(tempDeg * Mathf.Sin(Mathf.PI), 0f, tempDeg * Mathf.Cos(Mathf.PI)), Color.red, 1f);
                        Debug.DrawLine(nodePos2 + new Vector3(tempDeg * Mathf.Sin(piControl), 0f, tempDeg * Mathf.Cos(piControl)), nodePos2 + new Vector3(tempDeg * Mathf.Sin(piControl * 3f), 0f, tempDeg * Mathf.Cos(piControl * 3f)), Color.red, 1f);

                        Debug.DrawLine(candidatePlace, candidatePlace + Vector3.up * 10f, Color.red, 1f);
                    }
                }
            }

            // find best
            int bestScore = -1;
            // The highest score wins and ties keep the earlier direction. With no enemies, every
            // score is infinity, so direction 0 is chosen.
            float bestScoreNumber = 0;
            for (int i = 0; i < parts; ++i)
            {
                if (scores[i] > bestScoreNumber)
                {
                    bestScoreNumber = scores[i];
                    bestScore = i;
                }
            }

            if (bestScore >= 0 && bestScore < parts)
            {
                float angleFound = ((float)bestScore) * 360f / (float)parts;
                float tempDeg = 1f;
                float radius = 10f;

                //  position marker
                targetConverted = (Pathfinding.Node)pathFinder.GetNearest(this.transform.position + new Vector3(Mathf.Sin(angleFound * Mathf.PI / 180f), 0f, Mathf.Cos(angleFound * Mathf.PI / 180f)) * Mathf.Min(jump.m_maxRange, distanceFound[bestScore]));

                Vector3 nodePos3 = (Vector3)targetConverted.position;

                float deg2 = 0;
                while (deg2 < 360f)
                {
                    tempDeg = 0.5f;
                    Debug.DrawLine(nodePos3 + new Vector3(tempDeg * Mathf.Sin(deg2 * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(deg2 * Mathf.PI / 180f)), nodePos3 + new Vector3(tempDeg * Mathf.Sin(Mathf.Min(deg2 + radius, 360f) * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(Mathf.Min(deg2 + radius, 360f) * Mathf.PI / 180f)), Color.blue, 1f);

                    tempDeg = 2f;
                    Debug.DrawLine(nodePos3 + new Vector3(tempDeg * Mathf.Sin(deg2 * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(deg2 * Mathf.PI / 180f)), nodePos3 + new Vector3(tempDeg * Mathf.Sin(Mathf.Min(deg2 + radius, 360f) * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(Mathf.Min(deg2 + radius, 360f) * Mathf.PI / 180f)), Color.red, 1f);

                    tempDeg = 3f;
                    Debug.DrawLine(nodePos3 + new Vector3(tempDeg * Mathf.Sin(deg2 * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(deg2 * Mathf.PI / 180f)), nodePos3 + new Vector3(tempDeg * Mathf.Sin(Mathf.Min(deg2 + radius, 360f) * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(Mathf.Min(deg2 + radius, 360f) * Mathf.PI / 180f)), Color.green, 1f);

                    deg2 += radius;
                }

                m_blackBoard.Actor.InstantTurnTo(new Vector3(Mathf.Sin(angleFound * Mathf.PI / 180f), 0f, Mathf.Cos(angleFound * Mathf.PI / 180f)));
                m_blackBoard.Actor.m_motorEngine.StopMoving();
                // The jump range is the smaller of the maximum range and the direction's reachable
                // limit, so an unblocked direction uses the maximum.
                jump.SetRange(Mathf.Min(jump.m_maxRange, distanceFound[bestScore]));
                jump.Use(true);
                m_blackBoard.Write(EBlackboardVar.SHOULD_FLEE, false);
            }

            bool swapSide;
            m_blackBoard.Read(EBlackboardVar.SPIDER_SIDE, out swapSide);
            m_blackBoard.Write(EBlackboardVar.SPIDER_SIDE, !swapSide);

            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Always succeeds and does nothing else.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpiderJumpToWebbedAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Succeeds when IS_RESTING is stored and true, with no aggression gate.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickIsRestingNoAggroAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        bool isResting;
        if (m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting) && isResting)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Patrol-only version of the spider threat node, with no approach or escape. A new side point
    /// is picked only after the cooldown and once the previous point has been cleared.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickWanderNoAggroAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        Transform target = GetBestTarget();

        float maxPatrolDist;
        m_blackBoard.Read(EBlackboardVar.SPIDER_MAX_PATROL_DISTANCE, out maxPatrolDist);
        float minPatrolDist;
        m_blackBoard.Read(EBlackboardVar.SPIDER_MIN_PATROL_DISTANCE, out minPatrolDist);

        bool shouldIApproach;
        m_blackBoard.Read(EBlackboardVar.SPIDER_TRY_TO_APROACH, out shouldIApproach);

        if (target != null)
        {
            if (!m_blackBoard.Actor.CanAnd(ERules.WALK) || !m_blackBoard.Actor.CanAnd(ERules.TURN))
            {
                return Behave.Runtime.BehaveResult.Failure;
            }

            float currentTime = Time.time - m_lastRestAction;
            float patrolWalkCooldown;
            m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_COOLDOWN, out patrolWalkCooldown);

            if (currentTime > patrolWalkCooldown && m_wanderTarget == Vector3.zero)
            {
                AstarPath pathFinder = AstarPath.active;
                Pathfinding.Node node = (Pathfinding.Node)pathFinder.GetNearest(this.transform.position);

                float minWalkDistance;
                m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MIN_DISTANCE, out minWalkDistance);
                float maxWalkDistance;
                m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MAX_DISTANCE, out maxWalkDistance);

                float maxAngle;
                m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MAX_ANGLE, out maxAngle);
                float minAngle;
                m_blackBoard.Read(EBlackboardVar.SPIDER_PATROL_WALK_MIN_ANGLE, out minAngle);

                // Not strictly forward, but rather at one side.
                float coin = UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1;
                float randomAngle = UnityEngine.Random.Range(minAngle, maxAngle);
                float walkDistance = UnityEngine.Random.Range(minWalkDistance, maxWalkDistance);
                Vector3 forward = Quaternion.Euler(0, -randomAngle * coin, 0) * (target.transform.position - this.transform.position);
                forward.y = 0;
                m_wanderTarget = this.transform.position + (forward.normalized * walkDistance);

                Pathfinding.Node targetConverted = (Pathfinding.Node)pathFinder.GetNearest(m_wanderTarget);

                Vector3 nodePos = (Vector3)targetConverted.position;
                float radius = 10f;
                float tempDeg = 1f;
                float deg = 0;
                while (deg < 360f)
                {
                    Debug.DrawLine(nodePos + new Vector3(tempDeg * Mathf.Sin(deg * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(deg * Mathf.PI / 180f)), nodePos + new Vector3(tempDeg * Mathf.Sin(Mathf.Min(deg + radius, 360f) * Mathf.PI / 180f), 0f, tempDeg * Mathf.Cos(Mathf.Min(deg + radius, 360f) * Mathf.PI / 180f)), Color.red, 1f);
                    deg += radius;
                }

                Debug.DrawLine(m_wanderTarget, nodePos + Vector3.up * 10f, Color.yellow, 1f);

                // Uses the graph utility's reachability test. Failures add to PATH_FALIURES, and
                // success resets it.
                if (Pathfinding.GraphUpdateUtilities.IsPathPossible(node, targetConverted))
                {
                    this.m_lastRestAction = Time.time;
                    m_blackBoard.Write(EBlackboardVar.PATH_FALIURES, 0);
                }
                else
                {
                    int fails = 0;
                    m_blackBoard.Read(EBlackboardVar.PATH_FALIURES, out fails);
                    fails++;
                    m_blackBoard.Write(EBlackboardVar.PATH_FALIURES, fails);
                    m_wanderTarget = Vector3.zero;
                }
            }

            // Arrival within 4 units on the ground plane clears the point. A path that cannot
            // start stops the motor and fails.
            if (m_wanderTarget != Vector3.zero)
            {
                if (Vector2.Distance(new Vector2(m_wanderTarget.x, m_wanderTarget.z), new Vector2(this.transform.position.x, this.transform.position.z)) > 4f)
                {
                    if (!GoTo(m_wanderTarget, Vector3.zero, 0))
                    {
                        if (m_motorEngine.IsMoving())
                        {
                            m_motorEngine.StopMoving();
                            m_motorEngine.StopTurning();
                        }

                        return Behave.Runtime.BehaveResult.Failure;
                    }

                    this.m_lastRestAction = Time.time;
                }
                else
                {
                    ClearPath();
                    m_wanderTarget = Vector3.zero;
                    this.m_lastRestAction = Time.time;
                    if (m_motorEngine.IsMoving())
                    {
                        m_motorEngine.StopMoving();
                        m_motorEngine.StopTurning();
                    }
                }
            }

            if (m_blackBoard.Actor.IsMoving())
            {
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    //--------------------------------------           ATTACK CYCLE     -----------
    public override Behave.Runtime.BehaveResult TickCheckBestAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // attack in this order
        CClockedBrainTool special;
        // Copies the first ready tool, SPECIAL_ATTACK and then NORMAL_ATTACK, into BASIC_ATTACK,
        // which the attack nodes read. With neither ready, the actor is marked as resting.
        m_blackBoard.Read(EBlackboardVar.SPECIAL_ATTACK, out special);
        bool isResting;
        if( special != null && special.CanUse() )
        {
            // Leaving rest resets m_lastRestAction to 0 and clears the path and wander point, so
            // movement decisions restart on the next tick.
            m_blackBoard.Write(EBlackboardVar.BASIC_ATTACK, special);
            if (m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting) && isResting)
            {
                m_blackBoard.Write(EBlackboardVar.IS_RESTING, false);
                this.m_lastRestAction = 0.0f;
                ClearPath();
                m_wanderTarget = Vector3.zero;
            }
        }
        else
        {
            m_blackBoard.Read(EBlackboardVar.NORMAL_ATTACK, out special);
            if( special != null && special.CanUse() )
            {
                m_blackBoard.Write(EBlackboardVar.BASIC_ATTACK, special);
                if (m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting) && isResting)
                {
                    m_blackBoard.Write(EBlackboardVar.IS_RESTING, false);
                    this.m_lastRestAction = 0.0f;
                    ClearPath();
                    m_wanderTarget = Vector3.zero;
                }
            }
            else
            {
                // Entering rest clears movement state the same way, so patrol picks a new point at
                // once.
                if (m_blackBoard.Read(EBlackboardVar.IS_RESTING, out isResting) && !isResting)
                {
                    m_blackBoard.Write(EBlackboardVar.IS_RESTING, true);
                    this.m_lastRestAction = 0.0f;
                    ClearPath();
                    m_wanderTarget = Vector3.zero;
                }
            }
        }
        // Failure is always returned, so the tree always moves past this check.
        return Behave.Runtime.BehaveResult.Failure;
    }

    //--------------------------------------                           Q     -----------
    public CActor GetMinocowTarget(float minDist, float maxDist)
    {
        // Returns the first living enemy, in faction order, whose distance lies between minDist
        // and maxDist inclusive. It is not necessarily the nearest. Enemies in the player-targets,
        // barrels and "Frog" factions are left out.
        IFaction faction;
        if (m_blackBoard.Read(EBlackboardVar.FACTION, out faction))
        {
            IList<CActor> allIHitInRange = faction.GetAllIHitInRange(this.transform.position, float.PositiveInfinity);
            IList<Component> enemies = new List<Component>();

            IFaction playerTargets;
            CFactions.GetInstance().GetFaction(EFactions.PLAYER_TARGETS.ToString(), out playerTargets);
            IFaction barrels;
            CFactions.GetInstance().GetFaction(EFactions.BARRELS.ToString(), out barrels);
            IFaction frog;
            CFactions.GetInstance().GetFaction("Frog", out frog);

            foreach (CActor potentialEnemy in allIHitInRange)
            {
                if (potentialEnemy.GetFaction() != playerTargets && potentialEnemy.GetFaction() != barrels && potentialEnemy.GetFaction() != frog)
                {
                    enemies.Add(potentialEnemy);
                }
            }

            foreach (CActor enem in enemies)
            {
                if (!enem.IsDead())
                {
                    float currentDist = Vector3.Distance(this.transform.position, enem.transform.position);

                    if (currentDist >= minDist && currentDist <= maxDist)
                    {
                        return enem;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Succeeds when the owner's CMinocowBrain reports a cooldown. That component must be present.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickMinocowOnCooldownAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        if (this.GetComponent<CMinocowBrain>().IsOnCooldown() == true)
        {
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Two modes. Attack mode hits a ring around a target at the milk's range when enough actors
    /// are caught. Heal mode fires in whichever of 10 directions catches the most hurt allies. It
    /// returns Success only when the skill was used.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickMilkAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CMilkAttack skill;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_MILKATTACK, out skill);
        if (skill.CanUse() == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        float milkAttackSize = 10f;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_MILKATTACK_SIZE, out milkAttackSize);

        // Example: range distance 20 and attack size 10 accept a target from 10 to 30 units away.
        CActor closestEnemy = GetMinocowTarget(skill.m_rangeDistance - milkAttackSize, skill.m_rangeDistance + milkAttackSize);

        IFaction faction;
        IList<Component> enemies = new List<Component>();
        if (m_blackBoard.Read(EBlackboardVar.FACTION, out faction))
        {
            if (closestEnemy != null)
            {
                Vector3 shootDir = closestEnemy.transform.position - this.transform.position;
                shootDir.y = 0;
                m_motorEngine.InstantTurnTo(shootDir.normalized);

                //Get characters at that direction
                IList<CActor> causualties = faction.GetAllIAidInRange(this.transform.position + shootDir.normalized * skill.m_rangeDistance, milkAttackSize);
                // Counts every actor the faction aids within attack size of the impact point. It
                // fires only when that count is strictly greater than
                // MINOCOW_MILKATTACK_SURROUND_TARGET.
                float separation = 5f;
                Color col = Color.red;
                for (float deg = 0f; deg < 360f; deg += separation)
                {
                    Debug.DrawLine(this.transform.position + shootDir.normalized * skill.m_rangeDistance + Quaternion.Euler(0f, deg, 0f) * this.transform.forward * milkAttackSize, this.transform.position + shootDir.normalized * skill.m_rangeDistance + Quaternion.Euler(0f, deg + separation, 0f) * this.transform.forward * milkAttackSize, Color.red, 0.3f);
                }
                int minObjectiveCount = int.MaxValue;
                m_blackBoard.Read(EBlackboardVar.MINOCOW_MILKATTACK_SURROUND_TARGET, out minObjectiveCount);
                if (causualties.Count > minObjectiveCount)
                {
                    m_motorEngine.InstantTurnTo(shootDir.normalized);
                    skill.Use();
                    return Behave.Runtime.BehaveResult.Success;
                }
            }

            int minPatientCountToHeal = int.MaxValue;
            m_blackBoard.Read(EBlackboardVar.MINOCOW_MILKATTACK_MIN_ENEMIES_HEAL, out minPatientCountToHeal);

            float factorUseForNearHealthyEnemies = 0f;
            m_blackBoard.Read(EBlackboardVar.MINOCOW_MILKATTACK_HEAL_THRESHOLD, out factorUseForNearHealthyEnemies);

            // Ten probe directions are 36 degrees apart, each with an impact circle at the milk's
            // range.
            int numberOfChecks = 10;
            float[] weightOfCheck = new float[numberOfChecks];
            for (int i = 0; i < numberOfChecks; ++i)
            {
                weightOfCheck[i] = 0f;
            }
            float eachSeparation = 360f / numberOfChecks;

            for (int i = 0; i < numberOfChecks; ++i)
            {
                float enemyDeg = ((float)i) * 360f / numberOfChecks;
                Vector3 shootEndPos = this.transform.position + new Vector3(Mathf.Sin(enemyDeg * Mathf.PI / 180f), 0f, Mathf.Cos(enemyDeg * Mathf.PI / 180f)) * skill.m_rangeDistance;
                //Get characters at that direction
                IList<CActor> patients = faction.GetAllIAidInRange(shootEndPos, milkAttackSize);
                // Only living actors with a CGPLife below the heal threshold count. Example: a
                // threshold of 0.5 counts an ally at 40% life and ignores one at 60%.
                int patientsWithFriends = 0;
                foreach (CActor c in patients)
                {
                    CGPLife c_life = c.GetComponent<CGPLife>();
                    if (!c.IsDead() && c_life != null && c_life.GetLifePercent() < factorUseForNearHealthyEnemies)
                    {
                        patientsWithFriends++;
                        Debug.DrawLine(c.transform.position, c.transform.position + Vector3.up * 10f, Color.red, 0.3f);
                        Debug.DrawLine(shootEndPos, c.transform.position + Vector3.up * 10f, Color.red, 0.3f);
                    }
                }
                float separation = 5f;
                // Debug colour only: white under 3 patients, red from 3.
                Color col = patientsWithFriends < 3 ? Color.white : Color.red;
                for (float deg = 0f; deg < 360f; deg += separation)
                {
                    Debug.DrawLine(shootEndPos + Quaternion.Euler(0f, deg, 0f) * this.transform.forward * milkAttackSize, shootEndPos + Quaternion.Euler(0f, deg + separation, 0f) * this.transform.forward * milkAttackSize, col, 0.3f);
                }
                weightOfCheck[i] = patientsWithFriends;
            }
            int bestDirectionIndex = -1;
            float bestDirectionScore = 0f;
            for (int i = 0; i < numberOfChecks; ++i)
            {
                if (weightOfCheck[i] > bestDirectionScore)
                {
                    bestDirectionScore = weightOfCheck[i];
                    bestDirectionIndex = i;
                }
            }

            // Fires toward the best direction when its count reaches
            // MINOCOW_MILKATTACK_MIN_ENEMIES_HEAL.
            if (bestDirectionScore >= minPatientCountToHeal)
            {
                float angle = ((float)bestDirectionIndex) * 360f / (float)numberOfChecks;

                m_motorEngine.InstantTurnTo(new Vector3(Mathf.Sin(angle * Mathf.PI / 180f), 0f, Mathf.Cos(angle * Mathf.PI / 180f)));
                skill.Use();
                Debug.DrawLine(this.transform.position, this.transform.position + new Vector3(Mathf.Sin(angle * Mathf.PI / 180f), 0f, Mathf.Cos(angle * Mathf.PI / 180f)) * 20f, Color.white, 1f);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Charges the first enemy found in the distance band, as long as it is strictly farther than
    /// the minimum. GetMinocowTarget's own test is inclusive, so a target exactly at the minimum
    /// fails here.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickMinocowChargeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CClockedBrainTool skill;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_CHARGE, out skill);
        if (skill.CanUse() == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        float chargeMinTargetDistance = float.PositiveInfinity;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_CHARGE_MINDIST, out chargeMinTargetDistance);

        float chargeMaxTargetDistance = 0f;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_CHARGE_MAXDIST, out chargeMaxTargetDistance);

        CActor closestEnemy = GetMinocowTarget(chargeMinTargetDistance, chargeMaxTargetDistance);
        if (closestEnemy == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        if (Vector3.Distance(closestEnemy.transform.position, this.transform.position) > chargeMinTargetDistance)
        {
            Vector3 shootDir = closestEnemy.transform.position - this.transform.position;
            shootDir.y = 0;
            m_motorEngine.InstantTurnTo(shootDir.normalized);
            skill.Use();

            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Throws toward the first enemy strictly inside the throw band, and only when the skill finds
    /// a partner within MINOCOW_THROW_RECON_REDUX along that direction.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickMinocowThrowAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CCreepToss skill;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_THROW, out skill);
        if (skill.CanUse() == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        float throwMinTargetDistance = float.PositiveInfinity;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_THROW_MINDIST, out throwMinTargetDistance);

        float throwMaxTargetDistance = 0f;
        m_blackBoard.Read(EBlackboardVar.MINOCOW_THROW_MAXDIST, out throwMaxTargetDistance);

        float partnerDistance = 0f;

        m_blackBoard.Read(EBlackboardVar.MINOCOW_THROW_RECON_REDUX, out partnerDistance);

        CActor closestEnemy = GetMinocowTarget(throwMinTargetDistance, throwMaxTargetDistance);
        if (closestEnemy == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Vector3 shootDir = closestEnemy.transform.position - this.transform.position;
        shootDir.y = 0;

        float distance = Vector3.Distance(closestEnemy.transform.position, this.transform.position);

        if (skill.CanUse() && distance > throwMinTargetDistance && distance < throwMaxTargetDistance)
        {
            if (skill.HasPartnerOnRange(shootDir.normalized, partnerDistance))
            {
                m_motorEngine.InstantTurnTo(shootDir.normalized);
                skill.Use();

                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Uses the spawn skill whenever it is ready. The entry must be present.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickSpawnCreepAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CBaseBrainTool skill;
        m_blackBoard.Read(EBlackboardVar.SKILL_SPAWN, out skill);

        if (skill.CanUse())
        {
            skill.Use();
            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Bites the first living enemy found within DINO_BITE_ATTACK_MAXDIST, after snapping to face
    /// it on the ground plane.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickDinoBiteAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillDinoMeleeAttack skill;
        m_blackBoard.Read(EBlackboardVar.DINO_BITE_ATTACK, out skill);
        if (skill == null || skill.CanUse() == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        float dinoMaxTargetDistance = 10;
        m_blackBoard.Read(EBlackboardVar.DINO_BITE_ATTACK_MAXDIST, out dinoMaxTargetDistance);

        CActor closestEnemy = GetMinocowTarget(0f, dinoMaxTargetDistance);
        if (closestEnemy != null)
        {
            Vector3 shootDir = closestEnemy.transform.position - this.transform.position;
            shootDir.y = 0;
            m_motorEngine.InstantTurnTo(shootDir.normalized);
            skill.Use();

            return Behave.Runtime.BehaveResult.Success;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }
    //SPECIAL ATTACK COMMANDER
    public override Behave.Runtime.BehaveResult TickCommandSpecialAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Also needs at least one active CGnollSpecialAttack, counted on a static field shared by
        // every instance.
        CClockedBrainTool skill;
        m_blackBoard.Read(EBlackboardVar.GNOLL_SPECIAL_ATTACK_COMMAND, out skill);
        if (skill == null || skill.CanUse() == false || CGnollSpecialAttack.m_numberOfActives <= 0)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform enemy = GetFacingBestTarget();
        if (enemy != null)
        {
            float maxRangeDistance = 0f;
            m_blackBoard.Read(EBlackboardVar.GNOLL_SPECIAL_ATTACK_COMMAND_RANGE, out maxRangeDistance);

            // The best target must be within the command range, inclusive. The actor turns
            // instantly to face it before Use.
            if (Vector3.Distance(this.transform.position, enemy.transform.position) <= maxRangeDistance)
            {
                Vector3 shootDir = enemy.transform.position - this.transform.position;
                shootDir.y = 0;
                m_motorEngine.InstantTurnTo(shootDir.normalized);
                skill.Use();

                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;

    }
    /// <summary>
    /// Needs at least one active CGnollJump, counted statically. No target or range check is made.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickCommandJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CClockedBrainTool skill;
        m_blackBoard.Read(EBlackboardVar.GNOLL_JUMP_COMMAND, out skill);
        if (skill == null || skill.CanUse() == false || CGnollJump.m_numberOfActives <= 0)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        skill.Use();

        return Behave.Runtime.BehaveResult.Success;

    }

    /// <summary>
    /// Jumps at the facing-best target only when it is strictly farther than
    /// GNOLL_JUMP_MIN_DISTANCE.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickJumpToBestTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CGnollJump skill;
        m_blackBoard.Read(EBlackboardVar.GNOLL_JUMP_TOOL, out skill);
        if (skill == null || skill.CanUse() == false )
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform enemy = GetFacingBestTarget();
        if (enemy != null)
        {
            float minRangeDistance = 0f;
            m_blackBoard.Read(EBlackboardVar.GNOLL_JUMP_MIN_DISTANCE, out minRangeDistance);
            if (Vector3.Distance(this.transform.position, enemy.transform.position) > minRangeDistance)
            {
                Vector3 shootDir = enemy.transform.position - this.transform.position;
                shootDir.y = 0;
                m_motorEngine.InstantTurnTo(shootDir.normalized);
                skill.Use();
                
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    //Grumbt Atroz:


    public override Behave.Runtime.BehaveResult TickChainAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        // Uses the chain attack when the facing-best target is strictly within
        // GRUMBT_ATROZ_MAX_DISTANCE, without turning first.
        CChainAttackTool skill;
        m_blackBoard.Read(EBlackboardVar.GRUMBT_ATROZ_CHAIN_ATTACK, out skill);
        if (skill == null || skill.CanUse() == false )
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform enemy = GetFacingBestTarget();
        if (enemy != null)
        {
            float maxRangeDistance = 0f;
            m_blackBoard.Read(EBlackboardVar.GRUMBT_ATROZ_MAX_DISTANCE, out maxRangeDistance);

            if (Vector3.Distance(this.transform.position, enemy.transform.position) < maxRangeDistance)
            {
                skill.Use();
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Succeeds when at most one aided actor remains at any distance after the ignored kinds are
    /// removed.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickIsAloneAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        IList<CActor> enemies = ValkyrieEnemiesNearby(float.PositiveInfinity);
        if (enemies.Count <= 1)
        {
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Walks toward the nearest aided actor other than itself, and stops as soon as one lies within
    /// the heal pulse range. A CSkillHealPulse on the actor is required.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickGoToNearEnemyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillHealPulse healPulse = m_blackBoard.Actor.GetComponent<CSkillHealPulse>();

        IList<CActor> enemies = this.ValkyrieEnemiesNearby(float.PositiveInfinity);
        if (enemies.Count <= 0)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CActor closest = null;
        float minDist = -1;
        for (int i = 0; i < enemies.Count; ++i)
        {
            if (enemies[i] == m_blackBoard.Actor)
            {
                continue;
            }
            // Squared distances are compared with the squared range. Example: range 6 gives 36, so
            // an actor at squared distance 30 counts as near.
            float newDist = (enemies[i].transform.position - m_blackBoard.Actor.transform.position).sqrMagnitude;
            if (minDist < 0 || newDist < minDist)
            {
                minDist = newDist;
                closest = enemies[i];
            }
            // The test runs inside the loop against the running minimum, so the node returns as
            // soon as any in-range actor has been seen.
            if (minDist <= (healPulse.m_range * healPulse.m_range))
            {
                m_motorEngine.StopMoving();
                return Behave.Runtime.BehaveResult.Success;
            }
        }


        GoTo(closest.transform.position, Vector3.zero, 0f);
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Succeeds when an aided actor is within heal pulse range, turning toward the first player
    /// after sorting by distance.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickIsNearEnemyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CSkillHealPulse healPulse = m_blackBoard.Actor.GetComponent<CSkillHealPulse>();
        IList<CActor> enemies = this.ValkyrieEnemiesNearby(healPulse.m_range);
        if (enemies.Count > 0)
        {
            Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            if (players.Length > 0)
            {
                players = CGameplayUtilities.SortDistancesUpDown(m_blackBoard.Actor.transform.position, players);
                m_blackBoard.Actor.TurnTo(players[0].transform.position - m_blackBoard.Actor.transform.position);
            }
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Actors the faction aids within range, minus those with a Valkyrie brain, a spawner or a
    /// CDMActor.
    /// </summary>
    private IList<CActor> ValkyrieEnemiesNearby(float range)
    {
        IList<CActor> enemies = m_blackBoard.Actor.GetFaction().GetAllIAidInRange(this.transform.position, range);
        // Removed from the end so indices still to be checked do not shift.
        for (int i = enemies.Count - 1; i >= 0; --i)
        {
            if (IsValkyrieIgnoredMonster(enemies[i].gameObject))
            {
                enemies.RemoveAt(i);
            }
        }
        return enemies;
    }

    /// <summary>
    /// Unity components convert to bool, so this is true when any of the three is on the object.
    /// </summary>
    private bool IsValkyrieIgnoredMonster(GameObject enemy)
    {
        return enemy.GetComponent<CValkyrieBrain>() || enemy.GetComponent<CSpawnerActor>() || enemy.GetComponent<CDMActor>();
    }

    /// <summary>
    /// Succeeds when the throw is ready and the best target within throw range is at least
    /// YETTIN_THROW_IGNORE_RANGE away on the ground plane. A live m_forced target skips both
    /// checks.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickShouldThrowAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        float throwIgnoreRange;
        CRangedAttack2 throwSkill;
        m_blackBoard.Read(EBlackboardVar.YETTIN_THROW, out throwSkill);
        m_blackBoard.Read(EBlackboardVar.YETTIN_THROW_IGNORE_RANGE, out throwIgnoreRange);
        if (throwSkill == null || throwSkill.CanUse() == false )
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform target = GetBestTarget(throwSkill.GetRange(), delegate (CActor arg) { return CLinearAlgebra.PlanarDistance(arg.Actor.transform.position, m_blackBoard.Actor.transform.position) >= throwIgnoreRange; });
        if (target == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Success;
    }

    public override Behave.Runtime.BehaveResult TickThrowAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        CRangedAttack2 throwSkill;
        m_blackBoard.Read(EBlackboardVar.YETTIN_THROW, out throwSkill);

        // The filter accepts every actor, so only the throw range limits the choice. The throw
        // skill entry must be present.
        Transform target = GetBestTarget(throwSkill.GetRange(), delegate (CActor arg) { return true; });
        if (target == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        throwSkill.SetTarget(target.transform.position);
        m_blackBoard.Actor.TurnTo(target.transform.position - m_blackBoard.Actor.transform.position);
        throwSkill.Use();
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Spits at the best target within spit range that is at least ICE_FROG_SPIT_IGNORE_RANGE away
    /// on the ground plane, turning toward it first.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickIceFrogSpitSlowAreaAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        float spitIgnoreRange;
        CRangedAttack2 spitSkill;
        m_blackBoard.Read(EBlackboardVar.ICE_FROG_SPIT, out spitSkill);
        m_blackBoard.Read(EBlackboardVar.ICE_FROG_SPIT_IGNORE_RANGE, out spitIgnoreRange);
        if (spitSkill == null || spitSkill.CanUse() == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        Transform target = GetBestTarget(spitSkill.GetRange(), delegate (CActor arg) { return CLinearAlgebra.PlanarDistance(arg.Actor.transform.position, m_blackBoard.Actor.transform.position) >= spitIgnoreRange; });
        if (target == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        spitSkill.SetTarget(target.transform.position);
        m_blackBoard.Actor.TurnTo(target.transform.position - m_blackBoard.Actor.transform.position);
        spitSkill.Use();
        return Behave.Runtime.BehaveResult.Success;
    }

    /// <summary>
    /// Escapes by jumping when a target is within ICE_FROG_JUMP_DANGER_RANGE. It fails when walls
    /// block every direction.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickIceFrogJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, System.Object data)
    {
        float jumpDangerRange = 0f;
        m_blackBoard.Read(EBlackboardVar.ICE_FROG_JUMP_DANGER_RANGE, out jumpDangerRange);
        CGnollJump jump;
        m_blackBoard.Read(EBlackboardVar.ICE_FROG_JUMP, out jump);
        if (jump == null || jump.CanUse() == false)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        Transform closest = GetFacingBestTarget(jumpDangerRange);
        if (closest == null)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }

        CActor selfIceFrog = m_blackBoard.Actor;
        // Each cast covers the jump's range from the frog's body along one axis of its facing.
        bool wallHitForward = TestWallHitOnDir(selfIceFrog, jump.GetRange(), selfIceFrog.transform.forward);
        bool wallHitBack = TestWallHitOnDir(selfIceFrog, jump.GetRange(), -selfIceFrog.transform.forward);
        bool wallHitLeft = TestWallHitOnDir(selfIceFrog, jump.GetRange(), selfIceFrog.transform.right);
        bool wallHitRight = TestWallHitOnDir(selfIceFrog, jump.GetRange(), -selfIceFrog.transform.right);
        // prevent silly jump if it would not do anything usefull
        if (wallHitForward && wallHitBack && wallHitLeft && wallHitRight)
        {
            return Behave.Runtime.BehaveResult.Failure;
        }
        // A clear forward path jumps toward the target itself. Otherwise the first clear fallback
        // is used: back, then the +right cast, then the -right cast. Each fallback jumps along the
        // axis its own cast tested.
        Vector3 dirChoosen = selfIceFrog.transform.position;
        if (!wallHitForward)
        {
            dirChoosen = closest.transform.position;
        }
        else if (!wallHitBack)
        {
            dirChoosen += -selfIceFrog.transform.forward * jump.GetRange() ;
        }
        else if (!wallHitLeft)
        {
            dirChoosen += selfIceFrog.transform.right * jump.GetRange();
        }
        else if (!wallHitRight)
        {
            dirChoosen += -selfIceFrog.transform.right * jump.GetRange();
        }
        Vector3 toDi = dirChoosen - this.transform.position;
        toDi.y = 0;
        m_motorEngine.InstantTurnTo(toDi.normalized);
        jump.Use();
        return Behave.Runtime.BehaveResult.Success;
    }
    /// <summary>
    /// Sweeps the CharacterController's capsule from the actor's base to its height along dir, for
    /// the given distance, against wall layers. The actor must have a CharacterController.
    /// </summary>
    private bool TestWallHitOnDir(CActor actor, float distance, Vector3 dir)
    {
        CharacterController cc = actor.GetComponent<CharacterController>();
        Vector3 capsuleTop = actor.transform.position + actor.transform.up * cc.height;
        Vector3 capsuleBottom = actor.transform.position;
        return Physics.CapsuleCast(capsuleTop, capsuleBottom, cc.radius, dir, distance, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
    }

}
