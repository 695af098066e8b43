/*
 * Lets an actor grab a grabbable actor, hold it, and then throw or drop it, with rule semaphores
 * and events around each phase. Grab locks the broad action semaphore and the interact semaphore.
 * After m_grabDeployFrame, or at once if the target is in the air, it sends SyncGrab to all peers
 * and releases the broad lock shortly after. Throw locks the broad lock again, and DeployThrow
 * sends SyncThrow, clears the hold and blocks GRAB for half a second. Release drops the object
 * with zero force, and Update and Interrupt clean up when the hold is lost or everything is
 * interrupted.
 */
using UnityEngine;
using ActorMouseHelper;

public class CGPCanGrab : CBaseBrainTool
{
    public GameObject m_locator;

    /// <summary>
    /// Holding this reference is what IsGrabing tests. Unity's null comparison also treats a
    /// destroyed object as gone.
    /// </summary>
    protected CGrabbableActor m_grabbedObject;

    protected IRulesSemaphore m_sem;
    protected IRulesSemaphore m_interactSem;
    protected IRulesSemaphore m_grabTimeSem;

    public int m_grabDeployFrame = 8;
    public int m_posGrabWaitFrames = 2;
    public int m_throwDeployFrame = 8;
    public int m_posThrowWaitFrames = 2;

    protected float m_throwForce;

    protected float m_nextGrab = float.NegativeInfinity;

    /// <summary>
    /// Stores the pending delayed step so that Interrupt and Update can cancel it.
    /// </summary>
    private CCriticalComponent.CAsyncOpBundle m_bundle;

    /// <summary>
    /// This is kept apart from m_grabbedObject so that Update can tell when a held object is
    /// destroyed while the flag is still set.
    /// </summary>
    public bool m_isGrabbing;

    public void Awake()
    {
        m_sem = Actor.GetSemaphore(new ERules[] { ERules.ATTACK, ERules.CAST, ERules.TURN, ERules.WALK, ERules.ROLL, ERules.GRAB, ERules.THROW, ERules.RIDE });
        m_interactSem = Actor.GetSemaphore(new ERules[] { ERules.INTERACT });
        m_grabTimeSem = Actor.GetSemaphore(new ERules[] {ERules.GRAB});

        Actor.RegisterCallback(EEvents.INTERRUPT_ALL, delegate(EEvents id, object data) { Interrupt(); });
    }

    private void Update()
    {
        // Runs once the held object is destroyed during a hold. It releases both locks, cancels
        // any pending step and reports an interrupted grab.
        if (m_isGrabbing && m_grabbedObject == null)
        {
            m_isGrabbing = false;
            m_sem.Unlock();
            m_interactSem.Unlock();
            if (m_bundle != null)
            {
                m_bundle.Cancel();
                m_bundle = null;
            }
            Actor.TriggerEvent(EEvents.ON_GRAB_INTERRUPT);
        }
    }

    /// <summary>
    /// Use does nothing; grabbing and throwing start through Grab and Throw.
    /// </summary>
    public override void Use()
    {
        return;
    }

    public override void Interrupt()
    {
        if (m_bundle != null)
        {
            m_bundle.Cancel();
            m_bundle = null;
        }
        // The broad lock is released before Release, because Release returns early when THROW is
        // not allowed or nothing is held.
        m_sem.Unlock();
        Release();
    }

    public override bool CanUse()
    {
        return !IsGrabing();
    }

    public override bool IsOnCourse()
    {
        return IsGrabing();
    }

    public void Grab(CGrabbableActor grabActor)
    {
        // The bool conversion is Unity's destroyed-object check, so a destroyed target is rejected too.
        if (!grabActor)
        {
            return;
        }

        m_grabbedObject = grabActor;
        Actor.InstantLookAt(m_grabbedObject.transform.position);
        m_sem.Lock();
        m_interactSem.Lock();
        m_isGrabbing = true;
        
        if (m_grabbedObject.InTheAir()) //Se a carga está na air, nao deixe o goblin dar animacao de grab.
        {
            // An airborne target skips the grab wind-up and its start event and deploys at once.
            DeployGrab();
            return;
        };

        Actor.TriggerEvent(EEvents.ON_GRAB_START);
        m_bundle = CallAsync(m_grabDeployFrame, DeployGrab);
    }

    private void DeployGrab()
    {
        Actor.TriggerEvent(EEvents.ON_GRAB_DEPLOY, m_grabbedObject);

        // Checked again because the target may have been destroyed during the delay. In that case
        // the broad lock stays held until Update or Interrupt releases it.
        if (m_grabbedObject)
        {
            CNetwork.Call("SyncGrab", this, RPCMode.All, m_grabbedObject);
            m_bundle = CallAsync(m_posGrabWaitFrames, EndGrab);
        }
    }

    private void EndGrab()
    {
        m_sem.Unlock();
        Actor.TriggerEvent(EEvents.ON_GRAB_END, m_grabbedObject);
        m_bundle = null;
    }

    [CriticalRPC]
    protected void SyncGrab(CGrabbableActor p_grabbableActor)
    {
	    // On a dead actor the RPC does nothing on the peer that receives it.
	    if (Actor.IsDead()){
   	        return;
    	}
	    
        p_grabbableActor.GetGrabbed(Actor);
    }

    public bool IsGrabing()
    {
        return m_grabbedObject != null;
    }

    public void Throw(float throwForce)
    {
        // The throw is ignored unless the actor's rules currently allow THROW.
        if (!Actor.CanAnd(ERules.THROW))
        {
            return;
        }

        this.InstantTurnToMouse();
        m_sem.Lock();
        Actor.TriggerEvent(EEvents.ON_THROW_START);

        m_throwForce = throwForce;
        m_bundle = CallAsync(m_throwDeployFrame, DeployThrow);
    }

    protected void DeployThrow()
    {
        // The held object can be lost during the wind-up. In that case every lock is released and
        // no throw is sent.
        if (!IsGrabing())
        {
            m_sem.Unlock();
            m_interactSem.Unlock();
            m_isGrabbing = false;
            return;
        }
        
        m_interactSem.Unlock();

        Actor.TriggerEvent(EEvents.ON_THROW_DEPLOY);

        CNetwork.Call("SyncThrow", this, RPCMode.All, m_grabbedObject, m_throwForce);
        m_grabbedObject = null;
        m_isGrabbing = false;

        // GRAB stays locked for 0.5 after the throw, so no new grab can start in that time.
        m_grabTimeSem.Lock();
        CallAsync(0.5f, delegate() { 
            m_grabTimeSem.Unlock();
        } );

        m_bundle = CallAsync(m_posThrowWaitFrames, EndThrow);
    }

    protected void EndThrow()
    {
        m_sem.Unlock();
        m_isGrabbing = false;

        Actor.TriggerEvent(EEvents.ON_THROW_END);
        m_bundle = null;
    }

    public void Release()
    {
        if (!Actor.CanAnd(ERules.THROW))
        {
            return;
        }
        if(!IsGrabing()){
            return;
        }

        // A force of zero drops the object through the same RPC as a throw. m_sem is not touched
        // here, so a caller that holds it must unlock it, as Interrupt does.
        CNetwork.Call("SyncThrow", this, RPCMode.All, m_grabbedObject, 0.0f);
        m_interactSem.Unlock();
        m_grabbedObject = null;
        m_isGrabbing = false;
       
        Actor.TriggerEvent(EEvents.ON_GRAB_INTERRUPT);
    }

    [CriticalRPC]
    protected void SyncThrow(CGrabbableActor p_grabbableActor, float throwForce)
    {
        p_grabbableActor.GetThrown(Actor, throwForce);
    }
}
