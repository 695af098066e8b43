/*
 * When triggered, passes m_creep's CActor and m_newMax to CDMMain.ChangeGlobalMax.
 */
using UnityEngine;

public class CChangeCreepMax : CTimeLineEvent
{
    public GameObject m_creep;
    public int m_newMax;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        base.Trigger(timeLine, triggerTime);

        CDMMain.GetDMModule<CDMMain>().ChangeGlobalMax(m_creep.GetComponent<CActor>(), m_newMax);
    }
}
