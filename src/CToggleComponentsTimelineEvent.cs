/*
 * At trigger, turns components on or off by type name, on both listed objects and timeline-named
 * objects. Each component's enabled property is set through reflection, so any component type that
 * has a public enabled property works, including types that are not Behaviours. The outer loop
 * goes over component names and the inner loops over objects.
 */
using UnityEngine;
using System.Reflection;

[AddComponentMenu("TimeLine/Toggle Components")]
public class CToggleComponentsTimelineEvent : CTimeLineEvent
{
    public GameObject[] m_gameObjects;
    public string[] m_nameGameObjects;
    public string[] m_components;
    public bool m_activate;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        for(int i = 0; i < m_components.Length; i++)
        {
            for(int k = 0; k < m_gameObjects.Length; k++)
            {
                // GetComponent with a string looks the component up by its type name, and objects
                // without that component are skipped.
                Component c = m_gameObjects[k].GetComponent(m_components[i]);
                if(c != null)
                {
                    ThreatComponent(c);
                }
            }

            for(int k = 0; k < m_nameGameObjects.Length; k++)
            {
                // Names missing from the timeline are skipped.
                GameObject go = timeLine.GetNamedObject(m_nameGameObjects[k]);
                if(go == null)
                    continue;
                
                Component c = go.GetComponent(m_components[i]);
                if(c != null)
                {
                    ThreatComponent(c);
                }

            }
            
        }
    }

    void ThreatComponent(Component c)
    {
        // Components without a public enabled property are left untouched.
        PropertyInfo p = c.GetType().GetProperty("enabled");
        if(p != null)
            p.SetValue(c, m_activate, null);
    }
}
