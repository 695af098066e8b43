/*
 * Destroys the listed objects and the objects registered on the timeline under the listed names.
 * When m_networked is set, the destruction goes through CNetwork instead of local Destroy.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Destroy GO")]
public class CDestroyGOTimeLineEvent : CTimeLineEvent
{
    public bool m_networked;
    public GameObject[] m_gameObjects;
    public string[] m_namedGameObjects;


    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        for(int i = 0; i < m_gameObjects.Length; i++)
        {
            if(m_networked)
                CNetwork.Destroy(m_gameObjects[i]);
            else
	            Destroy(m_gameObjects[i]);
        }

        for(int i = 0; i < m_namedGameObjects.Length; i++)
        {
            // Names not registered on the timeline return null and are skipped.
            GameObject go = timeLine.GetNamedObject(m_namedGameObjects[i]);

            if(go != null)
            {
                if(m_networked)
                    CNetwork.Destroy(go);
                else
                    Destroy(go);
            }
        }
    }
}
