/*
 * Spawns m_prefab at m_place's position and rotation, either locally or through CNetwork. Without
 * m_place it spawns at the origin with identity rotation. If m_name is set, it registers the new
 * object on the timeline under that name.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Instantiate")]
public class CInstantiateGOTimeLineEvent : CTimeLineEvent
{
    public bool m_networked;
    public GameObject m_prefab;
    public GameObject m_place;
    public string m_name;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_prefab != null)
        {
            GameObject go = null;
            Vector3 pos = m_place != null ? m_place.transform.position : Vector3.zero;
            Quaternion rot = m_place != null ? m_place.transform.rotation : Quaternion.identity;
            if(m_networked)
				go = (GameObject)CNetwork.Instantiate(m_prefab, pos, rot);
            else
				go = (GameObject)Instantiate(m_prefab, pos, rot);

            // An empty name skips registration. Because the timeline lowercases keys, later events
            // find this object by name regardless of case.
            if(m_name.Length > 0)
            {
                timeLine.AddNamedObject(m_name, go);
            }
        }
    }
}
