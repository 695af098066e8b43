/*
 * A singleton timed status that raises the critical chance of the actor's attack tool by
 * m_criticalBonus while in focus and lowers it by the same amount on exit. Priority equals the
 * bonus.
 */
using UnityEngine;

public class CStatusChangeCriticalChance : CTimeBasedStatus
{
    private float m_criticalBonus;

    public CStatusChangeCriticalChance(CActor actor, float dueTime, bool isPermanent, float criticalBonus) : base(actor, dueTime, isPermanent, true)
    {
        this.m_criticalBonus = criticalBonus;
    }

    public override void OnEnterFocus()
    {
        // Both hooks look up the input brain and its attack tool each time. Nothing changes when
        // there is no brain, no attack tool, or a tool that is not an ICriticalTool.
        CHeroInputBrain inputBrain = this.m_actor.GetComponent<CHeroInputBrain>();
        if (inputBrain)
        {
            CBaseBrainTool attackTool = inputBrain.m_attackTool;
            if (attackTool && attackTool is ICriticalTool)
            {
                ((ICriticalTool)attackTool).ChangeCriticalChance(this.m_criticalBonus);
            }
        }
    }

    public override void OnExitFocus()
    {
        CHeroInputBrain inputBrain = this.m_actor.GetComponent<CHeroInputBrain>();
        if (inputBrain)
        {
            CBaseBrainTool attackTool = inputBrain.m_attackTool;
            if (attackTool && attackTool is ICriticalTool)
            {
                ((ICriticalTool)attackTool).ChangeCriticalChance(-this.m_criticalBonus);
            }
        }
    }

    public override float GetPriority()
    {
        return this.m_criticalBonus;
    }
}
