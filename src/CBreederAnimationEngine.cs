/*
 * Maps a breeder's actor events to named clips by calling the engine's Play and Stop by name. Idle
 * starts on setup, and a super skill plays "spawn" only when the skill data is a
 * CSkillSpawnMiniMe. A heavy hit plays its own clip and fades out every action clip.
 */
using UnityEngine;

public class CBreederAnimationEngine : CNetworkedAnimationEngine
{
    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.START_BREEDER_DISAPPEAR, Disappear);
        Actor.RegisterCallback(EEvents.BREEDER_APPEAR, Appear);
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, Attack);
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, StopAttack);
        Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, OnSuperSkill);
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, HeavyHit);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Death);
        Actor.RegisterCallback(EEvents.ON_START_MOVING, StartMove);
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, StopMove);

        GetAnimation("idle").Play();
    }

    private void StartMove(EEvents p_id, object data)
    {
        Play("walk");
    }

    private void StopMove(EEvents p_id, object data)
    {
        Stop("walk");
    }

    private void Death(EEvents p_id, object data)
    {
        Play("death");
    }

    private void Disappear(EEvents p_id, object data)
    {
        Play("disappear");
    }

    private void Appear(EEvents p_id, object data)
    {
        Play("appear");
    }

    private void Attack(EEvents p_id, object data)
    {
        Play("attack");
    }

    private void StopAttack(EEvents p_id, object data)
    {
        Stop("attack");
    }

    private void OnSuperSkill(EEvents p_id, object data)
    {
        if (data == null)
            return;

        if (data is CSkillSpawnMiniMe)
        {
            Play("spawn");
        }
    }

    /// <summary>
    /// Cancels appear, disappear, spawn and attack so only the hit reaction remains of the actions.
    /// </summary>
    private void HeavyHit(EEvents p_id, object data)
    {
        Play("heavyHit");
        Stop("appear");
        Stop("disappear");
        Stop("spawn");
        Stop("attack");
    }
}
