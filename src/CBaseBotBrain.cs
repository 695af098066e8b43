/*
 * Extends the AI brain for bots. It seeds the blackboard with attack tools, a roll count, distance
 * limits and a courage delegate, then each frame refills rolls, escapes real heroes pushing into
 * it and relocates itself when stuck. Rolls start at two, and one coroutine at a time adds one
 * back every four seconds. Courage comes from a table keyed by life threshold, or is very large
 * while invulnerable. CloseTogetherGetBack and ResetGetBack switch the blackboard between tight
 * and default follow distances and turn evading off and back on.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// One row of the courage table: the courage used while life is above m_lifeThreshold.
/// </summary>
[Serializable]
public class CCourageInfo
{
    public float m_lifeThreshold;
    public float m_courage;
}

public class CBaseBotBrain : CNewBaseAiBrain
{
    public CCourageInfo[] m_courageInfo;

    public CBaseBrainTool m_basicAttack;
    public CBaseBrainTool m_cooldownSkillAttack;
    public CBaseBrainTool m_evadeTool;
    public CRollTool m_rollTool;
    public LayerMask m_avoidLayers;
    /// <summary>
    /// Starts at negative infinity so the first contact counts as a new push rather than a
    /// continuation.
    /// </summary>
    private float m_lastHeroCollision = float.NegativeInfinity;
    private static float K_HERO_PUSHING_TIME_THRESHOLD = 0.2f;
    private static float K_HERO_PUSHING_TIME_MAX = 1.2f;
    private static float K_HERO_PUSHING_RADIUS = 4f;
    /// <summary>
    /// Accumulated time of continuous contact with a real hero; reset when contacts are more than
    /// the threshold apart.
    /// </summary>
    private float m_heroCollisionTime;

    // For stuckbots
    private Vector3 m_lastPosisiton = Vector3.zero;
    /// <summary>
    /// Time the bot last moved at least 2 units from its reference position.
    /// </summary>
    private float m_lastPositionChange = 0.0f;

    protected override void LocalPreparations()
    {
        base.LocalPreparations();
        Blackboard.Write(EBlackboardVar.BASIC_ATTACK, m_basicAttack);
        Blackboard.Write(EBlackboardVar.BOT_COOLDOWN_SKILL, m_cooldownSkillAttack);
        Blackboard.Write(EBlackboardVar.BOT_EVADE_TOOL, m_evadeTool);
        Blackboard.Write(EBlackboardVar.BOT_CURRENT_ROLLS, 2);
        Blackboard.Write(EBlackboardVar.BOT_MAX_DIST, 30f);
        Blackboard.Write(EBlackboardVar.BOT_CLOSE_ENOUGH_DIST, 12f);
        Blackboard.Write(EBlackboardVar.BOT_STOP_EVADING, false);
        //Write the function pointer in the blackboard
        Func<float> GetCourageP = GetCourage;
        // Stored as a delegate so blackboard readers get courage computed when they call it, not a
        // snapshot.
        Blackboard.Write(EBlackboardVar.BOT_COURAGE, GetCourageP);
    }
    /// <summary>
    /// Keeps a single RecoverRoll coroutine running at a time.
    /// </summary>
    bool m_cooling = false;
    private void Update()
    {
        if (!m_cooling)
        {
            int rollCount;
            Blackboard.Read<int>(EBlackboardVar.BOT_CURRENT_ROLLS, out rollCount);

            // While below the cap of 2 a recovery starts; once it ends, the next frame starts
            // another if rolls are still short.
            if (rollCount < 2)
            {
                StartCoroutine(RecoverRoll());
                m_cooling = true;
            }
        }
        
        this.CheckForStuckHeroes();
        this.CheckForBotTeleport();
    }

    private void CheckForStuckHeroes()
    {
        if (!this.enabled)
        {
            return;
        }

        bool stopEvading;
        Blackboard.Read<bool>(EBlackboardVar.BOT_STOP_EVADING, out stopEvading);
        if (stopEvading)
        {
            return;
        }
        if (this.GetComponent<CHeroActor>() && this.GetComponent<CHeroActor>().HasRaiseTarget())
        {
            //we want him to be stuck because he's raising a skell
            return;
        }

        Collider[] heroes = Physics.OverlapSphere(base.transform.position, K_HERO_PUSHING_RADIUS, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());

        for (int i = 0; i < heroes.Length; i++)
        {
            if (heroes[i].gameObject == base.gameObject)
            {
                continue;
            }

            CHeroActor h = heroes[i].GetComponent<CHeroActor>();
            if (h && !CGameplayUtilities.IsBot(h))
            {
                //we found a real hero near us

                //ignore bots that are running to the zone with a hero following them a bit later( so that they don't stop due to confusion)
                float deltaTime = Time.time - m_lastHeroCollision;
                // Contacts under 0.2 seconds apart count as one continuous push. Ten frames at
                // 0.02 seconds add 0.2 seconds, so about 1.2 seconds of steady contact is needed
                // before rolling away.
                if (deltaTime < K_HERO_PUSHING_TIME_THRESHOLD)
                {
                    //he's running toward the bot, continueing without him
                    m_heroCollisionTime += deltaTime;

                    if (m_heroCollisionTime > K_HERO_PUSHING_TIME_MAX && m_rollTool.CanUse())
                    {
                        // Facing directly away from the hero first makes the roll carry the bot
                        // out of contact.
                        base.transform.forward = (base.transform.position - h.transform.position).normalized;
                        //roll
                        m_rollTool.Use();
                    }
                }
                else
                {
                    m_heroCollisionTime = 0f;
                }

                m_lastHeroCollision = Time.time;
                // Only the first real hero found is considered.
                break;
            }
        }

    }

    private void CheckForBotTeleport()
    {
        if (this.Actor.IsMoving())
        {
            // Pathfinder moves the bots 'half a node' then recalculates path. Example: with a node of 1m, bot will break path after 0.5m.
            if (Vector3.Distance(m_lastPosisiton, transform.position) < 2.0f)
            {
                // A moving bot that has moved under 2 units for at least 2 seconds counts as
                // stuck; any larger move refreshes the reference position and time.
                if (Time.time - m_lastPositionChange >= 2.0f) //it has to stay in the same place twice, to be sure the bot is stuck
                {
                    Collider[] aPlayers = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

                    for (int i = 0; i < aPlayers.Length; ++i)
                    {
                        var hero = aPlayers[i].GetComponent<CHeroActor>();

                        if (hero && !CGameplayUtilities.IsBot(hero))
                        {
                            // A zero result is treated as no point found, falling back to the
                            // hero's own position.
                            Vector3 position = CUnityUtils.GetRandomPositionInSphere(hero.transform.position, 5.0f);
                            //no point found retry
                            if ( position == Vector3.zero)
                            {
                                position = hero.transform.position;
                            }

                            this.transform.position = position;
                            // Relocates next to the first human hero only.
                            break;
                        }
                    }
                }
            }
            else
            {
                m_lastPosisiton = this.transform.position;
                m_lastPositionChange = Time.time;
            }
        }
        else
        {
            // Standing still never counts as stuck, so the reference is refreshed.
            m_lastPosisiton = this.transform.position;
            m_lastPositionChange = Time.time;
        }
    }

    IEnumerator RecoverRoll()
    {
        yield return new WaitForSeconds(4f);
        int current;
        Blackboard.Read<int>(EBlackboardVar.BOT_CURRENT_ROLLS, out current);
        // Adds one roll, capped at 2, then allows the next recovery.
        Blackboard.Write(EBlackboardVar.BOT_CURRENT_ROLLS, Mathf.Min(2, current + 1));
        m_cooling = false;
    }
    public float GetCourage()
    {
        if (Actor.IsInvulnerable())
        {
            // Returns a very large courage while invulnerable instead of consulting the table.
            return 999999;
        }

        return GetCouragePerThershold(GetComponent<CGPLife>().GetLifePercent());
    }

    /// <summary>
    /// Returns the courage of the first entry whose threshold is below lifePerc, so the table must
    /// run from the highest threshold down. With thresholds 50 then 20 and lifePerc 30, the first
    /// entry is skipped and the second's courage is returned. At or below every threshold, or with
    /// an empty table, it returns 0.
    /// </summary>
    private float GetCouragePerThershold(float lifePerc)
    {
        for (int i = 0; i < m_courageInfo.Length; i++)
        {
            if (lifePerc > m_courageInfo[i].m_lifeThreshold)
            {
                return m_courageInfo[i].m_courage;
            }
        }
        return 0f;
    }

    /// <summary>
    /// Tightens the follow distances to 10 and 5 and stops evading, which also makes
    /// CheckForStuckHeroes return early.
    /// </summary>
    public void CloseTogetherGetBack()
    {
        Blackboard.Write(EBlackboardVar.BOT_MAX_DIST, 10);
        Blackboard.Write(EBlackboardVar.BOT_CLOSE_ENOUGH_DIST, 5);
        Blackboard.Write(EBlackboardVar.BOT_STOP_EVADING,  true);
    }
    /// <summary>
    /// Restores the defaults written in LocalPreparations.
    /// </summary>
    public void ResetGetBack()
    {
        Blackboard.Write(EBlackboardVar.BOT_MAX_DIST, 30f);
        Blackboard.Write(EBlackboardVar.BOT_CLOSE_ENOUGH_DIST, 12f);
        Blackboard.Write(EBlackboardVar.BOT_STOP_EVADING, false);
    }
}
