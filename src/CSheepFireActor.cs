/*
 * Whether its throw ends or its life runs out, the sheep spawns a networked fire area 0.3 units
 * above the floor below it. The area removes itself after m_duration seconds and names the sheep
 * as source of its command, and then the sheep is destroyed.
 */
using UnityEngine;

public class CSheepFireActor : CSheepActor 
{
    public GameObject m_fireArea;
    public float m_duration = 8.0f;

    protected override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback( EEvents.END_OBJECT_THROW, SpawnFireArea);
        Actor.RegisterCallback( EEvents.ON_ZERO_LIFE, SpawnFireArea);
    }

    private void SpawnFireArea(EEvents id, object data)
    {
        if(!m_fireArea)
            return;
        GameObject prefabInstance =  (GameObject)CNetwork.Instantiate(m_fireArea, CUnityUtils.ProjectOnFloor(transform.position) + Vector3.up * 0.3f, Quaternion.identity);
        if(prefabInstance)
        {
            prefabInstance.GetComponent<CDelayedDestroy>().Activate(m_duration);
            prefabInstance.GetComponent<CCommandHolder>().SetCommandSource(this);
        }
        CNetwork.Destroy(gameObject);
    }
}
