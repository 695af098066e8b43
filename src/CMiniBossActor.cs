/*
 * Mini-boss base that ignores all three hit intensities, so none of the base stagger, semaphore or
 * push logic runs. It reports itself as a commander when a commander fragment is attached and
 * announces its death as a game event.
 */
using UnityEngine;

public class CMiniBossActor : CEnemyActor
{
    protected override void TakeHeavyHit()
    {
        // -- Intentionally empty -- //
    }

    protected override void TakeMediumHit()
    {
        // -- Intentionally empty -- //
    }

    protected override void TakeLightHit()
    {
        // -- Intentionally empty -- //
    }

    public bool IsCommander()
    {
        return GetComponent<CDMCommanderFrag>() != null;
    }

    protected override void Awake()
    {
        base.Awake();
        RegisterCallback(EEvents.ON_ZERO_LIFE, delegate { CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.MINI_BOSS_DEATH, this); });
    }

    public override bool IsBasicEnemy()
    {
        return false;
    }
}
