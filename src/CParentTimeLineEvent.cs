/*
 * At trigger, puts an object under a parent transform. Both the object and the parent can be
 * assigned directly or looked up by timeline name, and each lookup result is kept in its field.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Parent")]
public class CParentTimeLineEvent : CTimeLineEvent
{
    public GameObject m_parentedObject;
    public string m_parentedNamedObject;
    public Transform m_parent;
    public string m_parentNamedGo;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_parentedObject == null)
        {
            m_parentedObject = timeLine.GetNamedObject(m_parentedNamedObject);
        }
        if(m_parent == null)
        {
            GameObject go = timeLine.GetNamedObject(m_parentNamedGo);
            if(go != null)
            {
                m_parent = go.transform;
            }
        }


        // If no parent resolves, m_parent is null, and assigning null moves the object to the
        // scene root.
        if(m_parentedObject != null)
        {
            m_parentedObject.transform.parent = m_parent;
        }
    }
}
