/*
 * Replaces the enemy balance on CDMMain with m_balance and keeps the previous one, so
 * CRevertDMBalance can restore it later.
 */
using UnityEngine;

public class CChangeDMBalance : CTimeLineEvent
{
    public CDMEnemyBalance m_balance;
    CDMEnemyBalance m_oldBalance;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        CDMMain main = CDMMain.GetDMModule<CDMMain>();
        // This is read before SetEnemyBalance, so the stored value is the one being replaced.
        m_oldBalance = main.m_enemyBalance;
        main.SetEnemyBalance(m_balance);
    }

    public CDMEnemyBalance GetPreviousBalance()
    {
        return m_oldBalance;
    }
}
