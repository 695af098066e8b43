/*
 * Whether its throw ends or its life runs out, the sheep spawns a networked heal area 0.3 units
 * above the floor below it, removed after m_duration seconds. The sheep is then destroyed.
 */
using UnityEngine;

public class CSheepHolyActor : CSheepActor 
{
    public GameObject m_healArea;
    public float m_duration = 8.0f;

    protected override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback( EEvents.END_OBJECT_THROW, SpawnHolyArea);
        Actor.RegisterCallback( EEvents.ON_ZERO_LIFE, SpawnHolyArea);
    }

    private void SpawnHolyArea(EEvents id, object data)
    {
        if(!m_healArea)
            return;
        GameObject prefabInstance =  (GameObject)CNetwork.Instantiate(m_healArea, CUnityUtils.ProjectOnFloor(transform.position) + Vector3.up * 0.3f, Quaternion.identity);
        if(prefabInstance)
        {
            prefabInstance.GetComponent<CDelayedDestroy>().Activate(m_duration);
        }
        CNetwork.Destroy(gameObject);
    }
}
