/*
 * Turns the treant's actor events into animation playback: walking, death, and the start,
 * interrupt and end of each cooldown skill, matched by the skill's runtime type passed as event
 * data. m_isBerserk is raised when the berserk skill starts and cleared when it ends, and it
 * decides whether walking uses the fast or slow clip.
 */
using System;
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAnimationEngine")]
public class CTreantAnimationEngine : CNetworkedAnimationEngine
{
    private bool                m_isWalking;
    private bool                m_isBerserk;

    protected override void OnStart()
    {
        base.OnStart();

        Actor.RegisterCallback(EEvents.ON_START_MOVING,OnStartWalkingCallback);
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);

        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, OnStartCooldown);
        Actor.RegisterCallback(EEvents.ON_INTERRUPT_COOLDOWN_SKILL, OnInterruptCooldown);
        Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, OnEndCooldown);

        Actor.RegisterCallback(EEvents.ON_ULTRA_LOG_SPAWN, OnLogSpawn);

        GetAnimation("idle").Play();
    }

    /// <summary>
    /// The walk clip is chosen by the berserk flag when walking starts, so a berserk change
    /// mid-walk does not swap the playing clip.
    /// </summary>
    private void OnStartWalkingCallback(EEvents id, System.Object data)
    {
        if(m_isBerserk)
            GetAnimation("walkFast").Play();
        else
            GetAnimation("walkSlow").Play();

        m_isWalking = true;
    }

    /// <summary>
    /// Both walk clips are stopped because either may be playing, depending on the berserk state
    /// when the walk began.
    /// </summary>
    private void OnStopWalkingCallback(EEvents id, System.Object data)
    {
        GetAnimation("walkFast").Stop();
        GetAnimation("walkSlow").Stop();

        m_isWalking = false;
    }

    private void OnDeath(EEvents id, System.Object data)
    {
        GetAnimation("death").Play();
        GetAnimation("idle").Stop();
    }

    /// <summary>
    /// The chain tests the skill type in order and runs at most one branch; both axe frenzy
    /// variants share the lumberMode clip, and the log ultra and ranged attack only stop the walk
    /// clips.
    /// </summary>
    private void OnStartCooldown(EEvents id, System.Object data)
    {
        if (data is CTreantLogTool)
            GetAnimation("logAttack").Play();
        else if (data is CAreaStunTool)
            GetAnimation("attack").Play();
        else if (data is CTreantAxeArm)
            GetAnimation("summonArm").Play();
        else if (data is CTreantWallTool)
            GetAnimation("summonWall").Play();
        else if (data is CTreantAxeFrenzyPve || data is CTreantAxeFrenzy)
            GetAnimation("lumberMode").Play();
        else if (data is CTreantBerserk)
        {
            // Berserk start stops the slow walk before its intro clip and switches later walks to
            // walkFast.
            GetAnimation("walkSlow").Stop();
            GetAnimation("berserkerModeStart").Play();
            m_isBerserk = true;
        }
        else if (data is CTreantLogUltra)
        {
            GetAnimation("walkSlow").Stop();
            GetAnimation("walkFast").Stop();
        }
        else if (data is CTreantRangedAttack)
        {
            GetAnimation("walkSlow").Stop();
            GetAnimation("walkFast").Stop();
        }
    }

    /// <summary>
    /// Only the frenzy variants stop their clip on interrupt.
    /// </summary>
    private void OnInterruptCooldown(EEvents id, System.Object data)
    {
        if (data is CTreantAxeFrenzyPve || data is CTreantAxeFrenzy)
            GetAnimation("lumberMode").Stop();
    }

    private void OnEndCooldown(EEvents id, System.Object data)
    {
        if (data is CTreantLogTool)
            GetAnimation("logAttack").Stop();
        else if (data is CAreaStunTool)
            GetAnimation("attack").Stop();
        else if (data is CTreantAxeArm)
            GetAnimation("summonArm").Stop();
        else if (data is CTreantWallTool)
            GetAnimation("summonWall").Stop();
        else if (data is CTreantAxeFrenzyPve || data is CTreantAxeFrenzy)
            GetAnimation("lumberMode").Stop();
        else if (data is CTreantBerserk)
        {
            // Ending berserk clears the flag so the next walk uses walkSlow again.
            GetAnimation("walkSlow").Stop();
            GetAnimation("berserkerModeStart").Stop();
            m_isBerserk = false;
        }
    }

    /// <summary>
    /// Plays the log attack clip each time a log ultra spawns, separate from any cooldown event.
    /// </summary>
    private void OnLogSpawn(EEvents id, System.Object data)
    {
        GetAnimation("logAttack").Play();
    }
}
