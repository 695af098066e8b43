/*
 * Puts an enemy target into a backstab by interrupting its actions, playing the backstab, then
 * snapping it to the given position and facing. Targets that are not enemies are ignored.
 */
using UnityEngine;

public class CBackstabCmd : CBaseCmd
{
    public Vector3 m_forward;
    public Vector3 m_position;

    public CBackstabCmd(CActor source, Vector3 position, Vector3 forward) : base(source)
    {
        m_position = position;
        m_forward = forward;
    }

    public override void Execute(CActor actor)
    {
        CEnemyActor enemyActor = actor as CEnemyActor;

        if (enemyActor == null)
            return;

        enemyActor.TriggerEvent(EEvents.INTERRUPT_ALL);
        enemyActor.TakeBackstab();

        enemyActor.transform.position = m_position;
        enemyActor.transform.forward = m_forward;

        // The freeze is sent last, once the pose is set, and uses the attacker as its source.
        enemyActor.ExternalExecute(new CActorFreezeCmd(Source));
    }
}
