/*
 * A grabbable bomb whose timed area interactions are switched on once it is thrown or released. On
 * death it is dropped if still held, every interaction is fired at once, and the object is
 * destroyed over the network.
 */
using UnityEngine;

public class CRogueBombActor : CGrabbableActor {

    public CCommandHolder m_baseCommandHolder;

    protected override void Awake()
    {
        base.Awake();
        RegisterCallback(EEvents.GET_THROWN, Throw);
        RegisterCallback(EEvents.GET_RELEASED, Throw);
    }

    private void Throw(EEvents id, object data)
    {
        CTimedAreaInteraction[] interactions = GetComponents<CTimedAreaInteraction>();
        for(int i=0; i<interactions.Length; i++)
            interactions[i].enabled = true;
    }

    public override void Die()
    {
        if(IsGrabbed())
            GetThrown(m_grabbingActor, 0.0f);
        CTimedAreaInteraction[] interactions = GetComponents<CTimedAreaInteraction>();
        for(int i=0; i<interactions.Length; i++)
            interactions[i].ForceInteract();
        CNetwork.Destroy(gameObject);
    }

    public override void StopFlying()
    {
        m_isInTheAir = false;
        // Restores the hit area to its start-up state when the bomb lands; after 0.2 s the drag is
        // raised so it stops sliding and spinning.
        if(m_hitArea)
            m_hitArea.active = m_activeOnStart;
        CallAsync(0.2f, delegate {
            rigidbody.drag = 3f;
            rigidbody.angularDrag = 0.5f;
        });
    }

    public CCommandHolder GetBaseCommandHolder()
    {
        return m_baseCommandHolder;
    }
}
