/*
 * A sheep that cannot be grabbed and, when its life reaches zero, spawns m_sheepCount sheep
 * scattered around it, each briefly invincible.
 */
using UnityEngine;
using Network = CNetwork;

public class CSheepSheepActor : CSheepActor 
{
    public float m_radius = 8f;
    public int m_sheepCount = 5;

    protected override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, CreateSheeps);
    }

    protected override bool CanInteract(CActor ha)
    {
        return false;
    }

    private void CreateSheeps(EEvents id, object data)
    {
        Vector3 pos;
        int trys;
        for(int i=0; i<m_sheepCount; i++)
        {
            pos = Vector3.zero;
            trys = 0;
            // A zero vector counts as a failed floor projection. Each sheep gets up to 7 attempts
            // from a random point within m_radius, raised by 2 × m_radius (16 with the default 8).
            // It is skipped if all attempts fail.
            while(pos == Vector3.zero && trys < 7)
            {
                trys++;
                pos = CUnityUtils.ProjectOnFloor(transform.position + Random.insideUnitSphere*m_radius + Vector3.up*m_radius*2);
            }      
            if(pos != Vector3.zero)
            {
                // Only the horizontal position comes from the projection; the new sheep spawns at
                // the dying sheep's height.
                pos.y = transform.position.y;
                GameObject go = CDMMain.GetDMModule<CDMMain>().SpawnSheep(pos, Quaternion.identity, false);
                CActor actor = go.GetComponent<CActor>();
                actor.AddStatus(new CStatusInvincible(actor, 0.5f, false));
            }
        }
    }
}
