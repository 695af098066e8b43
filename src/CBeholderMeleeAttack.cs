/*
 * Clocked brain tool that, when it begins, applies every command on m_attackInfo to each alive
 * actor within m_range on m_layers. The origin of each command is set to the attacker's position.
 * It then raises ON_START_ATTACKING.
 */
using UnityEngine;

public class CBeholderMeleeAttack : CClockedBrainTool
{
    public float m_range;
    public LayerMask m_layers;

    public GameObject m_attackInfo;

    public CBeholderMeleeAttack()
    {
    }

    protected override void OnBegin()
    {
        base.OnBegin();

        Collider[] cols = Physics.OverlapSphere(transform.position, m_range, m_layers.value);

        cols = CGameplayUtilities.GetAliveActors(cols);

        // The components are fetched once and reused for every target, while GetCommand is still
        // called per target.
        CBaseCmdUnity[] attack = m_attackInfo.GetComponents<CBaseCmdUnity>();

        for (int i = 0; i < cols.Length; i++)
        {
            CActor act = cols[i].GetComponent<CActor>();
            if (act)
            {

                for (int j = 0; j < attack.Length; j++ )
                {
                    CBaseCmd cmd = attack[j].GetCommand(Actor);
                    cmd.Origin = transform.position;
                    act.ExternalExecute(cmd);
                }
            }

        }

        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
    }
}
