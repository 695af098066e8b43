/*
 * At trigger, either adds objects to the gameplay camera's target list or removes them, depending
 * on m_register. In each branch the directly assigned objects are handled first and the
 * timeline-named ones second.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Register On Gameplay Camera")]
public class CRegisterOnGamePlayCamera : CTimeLineEvent
{
    public CCameraFollow m_gameplayCamera;
    public GameObject[] m_objectsToRegister;
    public string[] m_namedObjectsToRegister;
    public bool m_register = true;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_register)
        {
            for(int i = 0; i < m_objectsToRegister.Length; i++)
            {
                m_gameplayCamera.RegisterTarget(m_objectsToRegister[i].transform);
            }

            for(int i = 0; i < m_namedObjectsToRegister.Length; i++)
            {
                // Names missing from the timeline return null and are skipped.
                GameObject go = timeLine.GetNamedObject(m_namedObjectsToRegister[i]);
                if(go != null)
                {
                    m_gameplayCamera.RegisterTarget(go.transform);
                }
            }
        }
        else
        {
            // This branch mirrors registration call for call. Two of these events with the same
            // lists and opposite m_register values therefore undo each other, as long as the named
            // objects still resolve when the second one fires.
            for(int i = 0; i < m_objectsToRegister.Length; i++)
            {
                m_gameplayCamera.UnregisterTarget(m_objectsToRegister[i].transform);
            }

            for(int i = 0; i < m_namedObjectsToRegister.Length; i++)
            {
                GameObject go = timeLine.GetNamedObject(m_namedObjectsToRegister[i]);
                if(go != null)
                {
                    m_gameplayCamera.UnregisterTarget(go.transform);
                }
            }
        }

    }
}
