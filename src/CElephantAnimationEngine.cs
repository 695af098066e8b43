/*
 * Maps the hippo boss's actor events to animation clips through callbacks registered in OnStart,
 * and then starts idle. Attack events are routed by the type of the tool passed as data: combo
 * stage, laser or bubble. Flying, death, berserk dash and skill events each play or stop their own
 * clips.
 */
using UnityEngine;

public class CElephantAnimationEngine : CNetworkedAnimationEngine
{
    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, (EEvents id, object data) =>
        {
            GetAnimation("walk").Play();
        });
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, (EEvents id, object data) =>
        {
            // Stop is called only if walk is playing.
            CAnimationData2 anim = GetAnimation("walk");
            if (anim.IsPlaying())
                anim.Stop();
        }); 
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, (EEvents id, object data) =>
        {
            // Each combo flag is checked on its own, so an attack with several flags set would
            // start several clips.
            if (data is CElephantComboAttack)
            {
                var attack = (CElephantComboAttack)data;
                if (attack.isFirstComboAttack)
                {
                    GetAnimation("attack").Play();
                }

                if (attack.isSecondComboAttack)
                {
                    GetAnimation("attack2").Play();
                }


                if (attack.isFinalComboAttack)
                {
                    GetAnimation("attackHeavy").Play();
                }
            }
            else if (data is CLaserModeTool)
            {
                GetAnimation("laserEnter").Play();
            }
            else if (data is CRangedAttack2)
            {
                GetAnimation("bubbleAttack").Play();
            }
        });

        // Only laser tools react to the deploy phase.
        Actor.RegisterCallback(EEvents.ON_DEPLOY_ATTACK, (EEvents id, object data) =>
        {
            if (data is CLaserModeTool)
            {
                GetAnimation("laserAttack").Play();
            }
        });
        // Stops each of attack, attackHeavy and bubbleAttack, and only if it is playing.
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, (EEvents id, object data) =>
        {
            if (GetAnimation("attack").IsPlaying())
                GetAnimation("attack").Stop();
            if (GetAnimation("attackHeavy").IsPlaying())
                GetAnimation("attackHeavy").Stop();
            if (GetAnimation("bubbleAttack").IsPlaying())
                GetAnimation("bubbleAttack").Stop();
        });
        // Idle is stopped first so death is not mixed with the looping idle.
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, (EEvents id, object data) =>
        {
            GetAnimation("idle").Stop();
            GetAnimation("death").Play();
        });
        // startFly and flyIdle are started together, and the fly-end handler stops both while
        // playing endFly.
        Actor.RegisterCallback(EEvents.HIPPO_FLY_BEGIN, (EEvents id, object data) =>
        {
            GetAnimation("startFly").Play();
            GetAnimation("flyIdle").Play();
        });
        Actor.RegisterCallback(EEvents.HIPPO_FLY_END, (EEvents id, object data) =>
        {
            GetAnimation("endFly").Play();
            GetAnimation("startFly").Stop();
            GetAnimation("flyIdle").Stop();
        });

        // Super skills and cooldown skills share the same start and end handlers.
        Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, this.SkillStart);
        Actor.RegisterCallback(EEvents.ON_END_SUPER_SKILL, this.SkillEnd);
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, this.SkillStart);
        Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, this.SkillEnd);
        Actor.RegisterCallback(EEvents.HIPPO_BERSERK_DASH, (EEvents id, object data) =>
        {
           GetAnimation("charge").Play();
        });

        GetAnimation("idle").Play();
    }

    /// <summary>
    /// Only a CFactionCharge starts the roll clip; other skills get no animation from this handler.
    /// </summary>
    private void SkillStart(EEvents id, object data)
    {
        if (data is CFactionCharge)
        {
            GetAnimation("roll").Play();
        }
    }

    private void SkillEnd(EEvents id, object data)
    {

    }
}
