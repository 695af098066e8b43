/*
 * When the actor's life reaches zero, this locks the DESTROY_DELAY semaphore and destroys every
 * CCriticalComponent on the object except itself and a fixed set of core types. It then has every
 * client turn colliders into triggers, or remove CharacterControllers, through a buffered RPC. It
 * destroys the object over the network after m_afterDeadTime seconds.
 */
using UnityEngine;

/// <summary>
/// Takes care of disabeling most components, including collider, so the actor can host without iteration problems.
/// A captain break is desirable as an implementation.
/// </summary>
public class CBasicDeath : CActorComponent 
{
    public float m_afterDeadTime;
    IRulesSemaphore m_semaphore;

    void Start()
    {
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
        m_semaphore = Actor.GetSemaphore(ERules.DESTROY_DELAY);
    }

    #region events

    void OnDeath(EEvents id, object data)
    {
        m_semaphore.Lock();
        CCriticalComponent[] criticals = GetComponents<CCriticalComponent>();
        for (int i = 0; i < criticals.Length; ++i)
        {
            // This component and these core types are skipped, and every other critical component
            // is destroyed at once.
            if (criticals[i] == this ||
                criticals[i] is CActor ||
                criticals[i] is CGPLife ||
                criticals[i] is CBaseAnimationEngine2 ||
                criticals[i] is CBaseEventEngine ||
                criticals[i] is CNetworkComponent ||
                criticals[i] is CBaseEffectEngine ||
                criticals[i] is CCommandHolder)
            {
                continue;
            }
            Destroy(criticals[i] as CCriticalComponent);
        }

        // With a positive delay, the collider RPC waits 0.1 s. With zero or less, it is sent
        // immediately, and the destroy below is scheduled for the same delay.
        if (m_afterDeadTime > 0)
        {
            CallAsync(0.1f,
                    new AsyncOp(delegate()
                    {
                        // AllBuffered also replays the call for clients that connect later, so
                        // they see the same stripped colliders.
                        CNetwork.Call("DestroyAllCollidersRPC", this, RPCMode.AllBuffered);
                    }
                ));
        }
        else
        {
            CNetwork.Call("DestroyAllCollidersRPC", this, RPCMode.AllBuffered);
        }

        CallAsync(m_afterDeadTime,
                    new AsyncOp(delegate()
                    {
                        CNetwork.Destroy(gameObject);
                    }
                ));
    }

    #endregion

    #region rpcs

    [CriticalRPC]
    protected void DestroyAllCollidersRPC()
    {
        Collider[] colliders = GetComponentsInChildren<Collider>();
        for (int i = 0; i < colliders.Length; ++i)
        {
            // CharacterController is itself a Collider and is removed outright. Other colliders
            // stay as triggers, so they stop blocking but still report overlaps.
            if (colliders[i] is CharacterController)
            {
                Destroy(colliders[i]);
            }
            else
            {
                colliders[i].isTrigger = true;
            }
        }
    }
    #endregion
}
