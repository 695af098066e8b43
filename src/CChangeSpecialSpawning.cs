/*
 * When triggered, turns the CDMSpecialsSpawner module on or off according to m_value.
 */
using UnityEngine;

public class CChangeSpecialSpawning : CTimeLineEvent
{
    public bool m_value;
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        base.Trigger(timeLine, triggerTime);
        CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = m_value;
    }
}
