/*
 * Sets the enemy balance back to the value m_balanceChanger saved when it last triggered.
 */
using UnityEngine;

public class CRevertDMBalance : CTimeLineEvent
{
    public CChangeDMBalance m_balanceChanger;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        CDMMain.GetDMModule<CDMMain>().SetEnemyBalance(m_balanceChanger.GetPreviousBalance());
    }
}
