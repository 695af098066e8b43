/*
 * Manages a vehicle or mount that actors can board and leave. Boarding starts from an interact
 * command, which makes the interactor execute a ride-in command that ends in RideIn. RideIn then
 * replicates SitActorRPC to attach the rider to a seat transform. Leaving goes through RideOut and
 * UnsitActorRPC, which frees the seat and restores the rider's input, smoothing and collisions.
 * The m_riders list and the m_freeSits flags are the shared seat state, and both RPCs keep them in
 * step. Subclasses hook into the sequence through the empty virtual methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CRideActor : CInteractiveActor
{
    /// <summary>
    /// Candidate exit points; RideOut picks one at random, or uses the vehicle's own transform when
    /// the array is empty.
    /// </summary>
    public Transform[] m_rideExitPosition;
    public Transform[] m_rideSitPosition;
    public int m_maxRiders = 1;
    /// <summary>
    /// One flag per entry of m_rideSitPosition; true means the seat is unclaimed. GetFreeSit clears
    /// a flag and UnsitActorRPC sets it again.
    /// </summary>
    protected bool[] m_freeSits;
    /// <summary>
    /// Set by RideIn and cleared at the end of each Update, so the interact press that boarded the
    /// rider is not read as a request to leave on the next Update.
    /// </summary>
    private bool m_justIn = false;
    protected List<CActor> m_riders = new List<CActor>();

    protected override void Awake()
    {
        base.Awake ();
        // Sized from the seat transforms, so every seat starts out free.
        m_freeSits = new bool[m_rideSitPosition.Length];
        for(int i=0; i<m_freeSits.Length; i++)
        {
            m_freeSits[i] = true;
        }
    }


    /// <summary>
    /// Only locally owned riders are checked, so only the owning peer starts a ride-out; the rider
    /// leaves either because it died or because it pressed interact.
    /// </summary>
    public virtual void Update()
    {
        // Iterating from the end keeps the indices valid if a rider leaves m_riders during the
        // loop.
        for(int i=m_riders.Count-1; i>=0; i--)
        {
            if(CNetwork.IsMine(m_riders[i]) == false) continue;
            if(m_riders[i].IsDead())
            {
                m_riders[i].GetComponent<CGPCanRide>().RideOut();
                continue;
            }
            CHeroInputBrain inputBrain = m_riders[i].GetComponent<CHeroInputBrain>();
            if(inputBrain && m_justIn == false)
            {
                if(inputBrain.GetGameplayJoystick().InteractButtonDown())
                {
                    m_riders[i].GetComponent<CGPCanRide>().RideOut();
                }
            }
        }
        m_justIn = false;
    }

    protected override bool CanInteract(CActor actor)
    {
        return !IsFull();
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
        if(!IsFull())
            cmd.Source.ExternalExecute(new CRideInCmd(this));
    }

    /// <summary>
    /// Interact and expel commands always pass. Ride-out passes only when someone is aboard and
    /// ride-in only when there is room. Every other command is blocked.
    /// </summary>
    public override EExecuteReturn FilterExecute (CBaseCmd command)
    {
        if (command as CInteractCmd != null) return EExecuteReturn.CONTINUE;
        if (command as CRideOutCmd != null && !IsEmpty()) return EExecuteReturn.CONTINUE;
        if (command as CRideInCmd != null && !IsFull()) return EExecuteReturn.CONTINUE;
        if (command as CExpelRidersCmd != null) return EExecuteReturn.CONTINUE;
        return EExecuteReturn.STOP;
    }

    /// <summary>
    /// Input is disabled before the sit RPC and the interrupt event, so the rider cannot act while
    /// being attached. The hooks run in the order OnRideIn, RPC, AfterRideIn.
    /// </summary>
    public void RideIn(CActor actor)
    {
        CHeroInputBrain inputBrain = actor.GetComponent<CHeroInputBrain>();
        if(inputBrain != null) inputBrain.enabled = false;

        OnRideIn(actor);

        // RPCMode.AllBuffered targets every peer and buffers the call, so peers that connect later
        // also seat this rider.
        CNetwork.Call("SitActorRPC", this, RPCMode.AllBuffered,  actor);
        actor.TriggerEvent(EEvents.INTERRUPT_ALL);
        m_justIn = true;

        AfterRideIn(actor);
    }

    /// <summary>
    /// Claims the first free seat. For example, with flags [false, true, true], GetFreeSit returns
    /// 1 and marks it taken. With no seat transforms the rider is parented to the vehicle root
    /// instead.
    /// </summary>
    [CriticalRPC]
    protected void SitActorRPC(CActor actor)
    {
        if(m_rideSitPosition.Length > 0)
        {
            Transform selectedSitPosition = m_rideSitPosition[GetFreeSit()];
            actor.transform.parent =  selectedSitPosition;
            actor.transform.localRotation = Quaternion.identity;
            actor.transform.position = selectedSitPosition.position;
        }
        else
        {
            actor.transform.position = transform.position;
            actor.transform.parent = transform;
            actor.transform.localRotation = Quaternion.identity;
        }

        m_riders.Add(actor);

        EnableSmoothing(actor, false);

        Actor.TriggerEvent(EEvents.ON_PASSENGER_IN);

        CharacterController controller = actor.GetComponent<CharacterController>();
        // Stops the rider's CharacterController from colliding with the vehicle it is parented to;
        // UnsitActorRPC turns this back on.
        Physics.IgnoreCollision(controller, collider, true);
    }

    /// <summary>
    /// Turns both smoother kinds on or off; they are switched off while seated so they do not fight
    /// the parent-driven movement.
    /// </summary>
    private void EnableSmoothing(CActor actor, bool val)
    {
        MonoBehaviour smoother = actor.GetComponent<CTransformSmoother>();
        if(smoother != null)
            smoother.enabled = val;
        
        smoother = actor.GetComponent<CMobSmoother>();
        if(smoother != null)
            smoother.enabled = val;
    }

    /// <summary>
    /// The exit point is chosen once on the calling peer and passed as RPC arguments, so every peer
    /// places the rider at the same spot. Random.Range with ints excludes its upper bound; with 3
    /// exits the index is 0 to 2.
    /// </summary>
    public void RideOut(CActor actor)
    {
        Vector3 position = transform.position;
        Vector3 forward = transform.forward;
        if(m_rideExitPosition.Length > 0)
        {
            Transform exitTransform = m_rideExitPosition[Random.Range(0, m_rideExitPosition.Length)];
            position = exitTransform.position;
            forward = exitTransform.forward;
        }
        BeforeRideOut(actor);
        CNetwork.Call("UnsitActorRPC", this, RPCMode.AllBuffered,  actor, position, forward);
        OnRideOut(actor);
    }

    [CriticalRPC]
    protected void UnsitActorRPC(CActor actor, Vector3 position, Vector3 forward)
    {
        if(actor == null)
        {
            return;
        }
        
        // The seat is found through the rider's current parent, so this has to run before the
        // parent is cleared further down.
        for( int i=0; i<m_rideSitPosition.Length; i++)
        {
            if(actor.transform.parent == m_rideSitPosition[i])
            {
                m_freeSits[i] = true;
                break;
            }
        }

        // Only the owning peer restores input and tells the rider's ride component it is out.
        if(CNetwork.IsMine(actor))
        {
            CHeroInputBrain inputBrain = actor.GetComponent<CHeroInputBrain>();
            if(inputBrain) inputBrain.enabled = true;
            actor.GetComponent<CGPCanRide>().RideOut();
        }

        Actor.TriggerEvent(EEvents.ON_PASSENGER_OUT);
        actor.transform.parent = null;

        actor.transform.position = position;
        actor.transform.forward = forward;

        EnableSmoothing(actor, true);

        m_riders.Remove(actor);

        CharacterController controller = actor.GetComponent<CharacterController>();
        Physics.IgnoreCollision(controller, collider, false);
    }

    public virtual void OnRideOut(CActor rider)
    {
        
    }

    public virtual void BeforeRideOut(CActor rider)
    {

    }

    public virtual void OnRideIn(CActor rider)
    {

    }

    public virtual void AfterRideIn(CActor rider)
    {

    }

    public virtual void OnRiderExpeled(CActor rider)
    {

    }

    /// <summary>
    /// Walks backwards because each RideOut can shrink m_riders. The rider is read into a local
    /// variable first, so OnRiderExpeled still receives it after removal.
    /// </summary>
    public void ExpellAllRiders()
    {
        for(int i = m_riders.Count-1; i>=0; i--)
        {
            CActor currentRider = m_riders[i];
            if(currentRider == null)
                continue;
            RideOut(m_riders[i]);
            OnRiderExpeled(currentRider);
        }
    }

    public IList<CActor> GetRiders()
    {
        // Returns a copied array, so callers can iterate it while riders are being added or
        // removed.
        return m_riders.ToArray();
    }

    public bool IsFull()
    {
        // Full when the rider count reaches the limit; with m_maxRiders at 0 the vehicle is always
        // full.
        return RidersCount() >= m_maxRiders;
    }

    public bool IsEmpty()
    {
        return RidersCount() == 0;
    }

    public int RidersCount()
    {
        return m_riders.Count;
    }

    /// <summary>
    /// Has a side effect: it claims the seat it returns. Returns -1 when every seat is taken.
    /// </summary>
    public int GetFreeSit()
    {
        for(int i=0; i<m_freeSits.Length; i++)
        {
            if(m_freeSits[i])
            {
                m_freeSits[i] = false;
                return i;            
            }
        }
        return -1;
    }
}
